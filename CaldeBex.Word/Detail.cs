namespace CaldeBex.Word {
    /// <summary>
    /// 解释的细节类
    /// </summary>
    public class Detail {

        /// <summary>
        /// 细节文字
        /// </summary>
        public string detail;

        /// <summary>
        /// 额外的内容
        /// </summary>
        public System.Collections.ArrayList extraDetails;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text">细节文字</param>
        public Detail(string text)
        {
            this.detail = text;
            // Starts empty so items can be added without a null check; the untyped list accepts
            // any object.
            this.extraDetails = new System.Collections.ArrayList();
        }

    }

}
