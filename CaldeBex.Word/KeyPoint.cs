namespace CaldeBex.Word
{
    /// <summary>
    /// 关键点的类
    /// </summary>
    public class KeyPoint
    {

        /// <summary>
        /// 关键点文字
        /// </summary>
        public string keyPoint ;
        
        /// <summary>
        /// 关键点的解释
        /// </summary>
        public System.Collections.ArrayList explanations;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text">关键点文字</param>
        public KeyPoint(string text)
        {
            this.keyPoint = text;
            // Created empty so explanations can be added directly; ArrayList is untyped, so
            // readers must cast each entry.
            this.explanations = new System.Collections.ArrayList();
        }

    }

}
