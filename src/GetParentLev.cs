/*
 * Maps a detailed unit type name to one of four broad categories (enterprise, public institution,
 * government department or other) by checking it against fixed comma-separated lists in order.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace com.solletra.project.module.utility
{
    public class GetParentLev
    {
        ////国有企业,集体企业,股份企业,联营企业,私营企业,有限责任公司,股份有限公司,港澳台商投资企业,外商投资企业
        ////高等院校,科研机构,其他事业单位
        ////政府部门
        ////其他
        /// <summary>
        /// 主管部门和企业类型
        /// </summary>
        /// <param name="unitType"></param>
        /// <returns></returns>
        public static string ParentLev(string unitType)
        { 
            string enterpriseTypes="国有企业,集体企业,股份企业,联营企业,私营企业,有限责任公司,股份有限公司,港澳台商投资企业,外商投资企业";
            string institutionTypes = "高等院校,科研机构,其他事业单位";
            string governmentTypes = "政府部门";
            string otherTypes = "其他";

            // LINQ Contains over the split array matches whole entries only, exactly and
            // case-sensitively, so a substring of an entry does not match.
            if (enterpriseTypes.Split(',').Contains(unitType))
                return "企业";
            if (institutionTypes.Split(',').Contains(unitType))
                return "事业单位";
            if (governmentTypes.Split(',').Contains(unitType))
                return "政府部门";
            // Unknown, null or empty input also falls through to the "其他" result.
            if (otherTypes.Split(',').Contains(unitType))
                return "其他";
            //默认 其他
            return "其他";
        }
    }
}
