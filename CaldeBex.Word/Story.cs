using System;

namespace CaldeBex.Word
{
    /// <summary>
    /// 完整的故事BOX
    /// </summary>
    public class Story {
    
        /// <summary>
        /// 标题
        /// </summary>
        public string title;

        /// <summary>
        /// 故事发生地, setting
        /// </summary>
        public string setting;

        /// <summary>
        /// 角色, role
        /// </summary>
        public string role;

        /// <summary>
        /// 要点A, Point A
        /// </summary>
        public string pointA;

        /// <summary>
        /// 要点B, Point B
        /// </summary>
        public string pointB;

        /// <summary>
        /// Call To Action
        /// </summary>
        public string CTA;

        /// <summary>
        /// 关键点
        /// </summary>
        public System.Collections.ArrayList keyPoints;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Story(){
            // Text fields start as empty strings, not null, so they can be read or joined before
            // being set.
            this.title = string.Empty ;
            this.setting = string.Empty ;
            this.role = string.Empty ;
            this.pointA = string.Empty ;
            this.pointB = string.Empty ;
            this.CTA = string.Empty ;
            // The key point list starts empty; being public, any caller may later replace it or
            // set it null.
            this.keyPoints = new System.Collections.ArrayList();
        }
    }

}
