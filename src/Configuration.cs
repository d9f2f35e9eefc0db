namespace com.solletra.project.module.utility
{
    public class Configuration
    {
        private static Configuration config__;

        public static Configuration GetInstance()
        {
            if (config__ == null)
            {
                config__ = new Configuration();
            }
            return config__;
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
