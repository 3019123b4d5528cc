using System;
using System.Collections;

namespace CaldeBex.Utility
{
    /// <summary>
    /// Use收集Board Design 用Class需要資訊
    /// </summary>
    public class Design
    {
        /// <summary>
        /// Board Design 名稱
        /// </summary>
        public String name;
        /// <summary>
        /// 其中包括的Board layout.
        /// </summary>
        public ArrayList layouts;
        /// <summary>
        /// Both fields start non-null, so callers can read name and add to layouts without null
        /// checks.
        /// </summary>
        public Design()
        {
            name = String.Empty;
            // ArrayList is untyped; entries need a cast when read back.
            layouts = new ArrayList();
        }
    }
}
