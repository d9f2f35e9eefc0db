/*
 * Holds a lazily created shared instance and two fixed codes that name top-level parent nodes for
 * unit categories.
 */
namespace com.solletra.project.module.utility
{
    public class Configuration
    {
        private static Configuration instance;

        /// <summary>
        /// The first call creates the instance, and every later call returns that same object.
        /// </summary>
        public static Configuration GetInstance()
        {
            if (instance == null)
            {
                instance = new Configuration();
            }
            return instance;
        }

        /// <summary>
        /// 获取企业类型最高父节点code
        /// </summary>
        /// <returns></returns>
        public static string GetUnitTopCode()
        {
            return "UNIT";
        }

        /// <summary>
        /// 获取主管部门类型最高父节点code
        /// </summary>
        /// <returns></returns>
        public static string GetRecommUnitTopCode()
        {
            return "RECOMM";
        }
     }
}
