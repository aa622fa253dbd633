/*
 * Carries three string fields for one germ: a name, an English name and an amount, each null until
 * a caller sets it.
 */
namespace Data.Model
{
    public class GermInfoByDanger
    {
        /// <summary>
        /// 细菌名称
        /// </summary>
        public string GermName
        {
            get;
            set;
        }

        /// <summary>
        /// 细菌英文名称
        /// </summary>
        public string GermEngName
        {
            get;
            set;
        }

        /// <summary>
        /// 细菌数量
        /// </summary>
        public string GermAmount
        {
            get;
            set;
        }
    }
}
