namespace CaldeBex.Word
{
    /// <summary>
    /// 关键点的解释类
    /// </summary>
    public class Explanation
    {
        /// <summary>
        /// 解释文字
        /// </summary>
        public string explanation;

        /// <summary>
        /// 解释明细
        /// </summary>
        public System.Collections.ArrayList details;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="text">解释文字</param>
        public Explanation(string text)
        {
            this.explanation = text;
            // Starts empty rather than null, so details can be added at once; entries are untyped
            // objects.
            this.details = new System.Collections.ArrayList();
        }

    }

}
