/*
 * Holds the shared constant strings of the module, mostly paired sets of stored codes and Chinese
 * display names for workflow states, user types, apply states, document types and unit states. It
 * also holds static switch methods that convert between the two forms of each set. Each converter
 * compares its input against const values, so null or any unmatched text falls to a default branch
 * instead of throwing. The three work-state methods turn a one-letter decision into a workflow
 * display name, and GetStateCode can then turn that name into a stored code. These are C# const
 * fields, so their values are compiled into calling code, and changing one needs those callers
 * rebuilt.
 */
using System;
using System.Web;

namespace com.solletra.project.module.utility
{
    /// <summary>
    /// Only const fields and static methods live here, and nothing keeps state, so the methods can
    /// be called in any order.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// 单位审核状态
        /// </summary>
        public const string UNIT_TOP_CODE = "UNIT";

        /// <summary>
        /// 推荐处室审核状态
        /// </summary>
        public const string RECOMM_TOP_CODE = "RECOMM";

        /// <summary>
        /// 市科信私审核状态
        /// </summary>
        public const string FW_TOP_CODE = "FW";

        /// <summary>
        /// 单位类型
        /// </summary>
        public const string UNIT_TYPE_TOP_CODE = "UNITTYPE";

        /// <summary>
        /// 单位属性
        /// </summary>
        public const string UNIT_ATTRI_TOP_CODE = "UATTRI";

        /// <summary>
        /// These two bare numbers are not read anywhere in this class, and nothing here gives their
        /// unit.
        /// </summary>
        public const int MAX_LOGIN_ATTEMP = 5;
        public const int LOGIN_ATTEMP_FAIL_SPAN = 30;

        public const String SESSION_USERS = "users";
        public const String SESSION_ROLES = "roles";
        public const String CHECKCODE = "checode";

        // 核实处室审核验证码
        public const String QCHECKCODE = "Qchecode";

        // 推荐部门审核验证码
        public const String RCHECKCODE = "Rchecode";

        //填报中
        public const String WAIT = "填报中";
        //返回项目申报人修改
        public const String BACK = "返回修改";
        //待单位审核
        public const String UNIT_WAIT = "待单位审核";
        //待组织单位推荐
        public const String RECOMN_WAIT = "待组织单位推荐";
        //待市科信私受理
        public const String BOARD_WAIT = "待市科信局受理";
        //市科信局已受理
        public const String BOARD_PASS = "市科信局已受理";
        //初筛结果返回修改
        public const String RESUTL_UPDATE = "初筛结果返回修改";

        //填报中
        public const String WAIT_CODE = "0";
        //返回项目申报人修改
        public const String BACK_CODE = "1";
        //待单位审核
        public const String UNIT_WAIT_CODE = "2";
        //待组织单位推荐
        public const String RECOMN_WAIT_CODE = "3";
        //待市科信私受理
        public const String BOARD_WAIT_CODE = "4";
        //市科信局已受理
        public const String BOARD_PASS_CODE = "5";
        //初筛结果返回修改
        public const String RESUTL_UPDATE_CODE = "6";

        // 推荐意见
        public const String RECOMNENDATION = "推荐意见";
        // 不推荐
        public const String NOTPASS = "审核不通过意见";

        /// <summary>
        /// This text differs from BACK by its trailing characters, so an exact string comparison
        /// never treats the two as equal.
        /// </summary>
        public const String BACKUPDATE = "返回修改意见";

        /// <summary>
        /// PaseUserTypeCodeFromTypeName matches these exact strings, so editing a name here changes
        /// which text converts to a code.
        /// </summary>
        public const String USER_TYPE_PROJECT = "项目申报人";
        public const String USER_TYPE_UNIT = "单位用户";
        public const String USER_TYPE_EXPERT = "评审专家";
        public const String USER_TYPE_RECOMM = "推荐用户";
        public const String USER_TYPE_ACCPET = "受理机构";
        public const String USER_TYPE_CHUSHI = "局/处室用户";
        public const String USER_TYPE_SYSTEM = "系统管理员";
        public const String USER_TYPE_EVALUTE = "评估部门";
        public const String USER_TYPE_ECOMMERCE = "电子商务";

        /// <summary>
        /// The codes are not in declaration order: project is 1, recommend 2, expert 3 and unit 4,
        /// followed by 5 to 9. None uses "0", which PaseUserTypeCodeFromTypeName returns for
        /// unknown names.
        /// </summary>
        public const String USER_TYPE_PROJECT_CODE = "1";
        public const String USER_TYPE_UNIT_CODE = "4";
        public const String USER_TYPE_EXPERT_CODE = "3";
        public const String USER_TYPE_RECOMM_CODE = "2";
        public const String USER_TYPE_ACCPERT_CODE = "5";
        public const String USER_TYPE_CHUSHI_CODE = "6";
        public const String USER_TYPE_SYSTEM_CODE = "7";
        public const String USER_TYPE_EVALUTE_CODE = "8";
        public const String USER_TYPE_ECOMMERCE_CODE = "9";

        /// <summary>
        /// APPLY_STATE_3 has the same text as BACK and PROJECT_SUBMIT_STATE3, so a stored display
        /// name alone cannot show which set it came from.
        /// </summary>
        public const String APPLY_STATE_1 = "未提交";
        public const String APPLY_STATE_2 = "已提交";
        public const String APPLY_STATE_3 = "返回修改";

        /// <summary>
        /// Codes "1" to "3" line up with APPLY_STATE_1 to APPLY_STATE_3, and GetApplyState and
        /// GetApplyCode convert between them.
        /// </summary>
        public const String APPLY_STATE__CODE_1 = "1";
        public const String APPLY_STATE__CODE_2 = "2";
        public const String APPLY_STATE__CODE_3 = "3";

        /// <summary>
        /// GetDocumentType and GetDocumentTypeCode both fall back to this first entry for unmatched
        /// input.
        /// </summary>
        public const String Documents_TPYE_1 = "身份证";
        public const String Documents_TPYE_2 = "护照";
        public const String Documents_TPYE_3 = "军官证";

        public const String Documents_TPYE_CODE_1 = "1";
        public const String Documents_TPYE_CODE_2 = "2";
        public const String Documents_TPYE_CODE_3 = "3";

        /// <summary>
        /// No code constants or converter in this class go with these two names.
        /// </summary>
        public const String PROJECT_STATE1 = "在研";
        public const String PROJECT_STATE2 = "跟踪";

        /// <summary>
        /// These six names have no codes or converter here, and PROJECT_SUBMIT_STATE2 and
        /// PROJECT_SUBMIT_STATE3 share their text with APPLY_STATE_2 and APPLY_STATE_3.
        /// </summary>
        public const String PROJECT_SUBMIT_STATE1 = "未填写";
        public const String PROJECT_SUBMIT_STATE2 = "已提交";
        public const String PROJECT_SUBMIT_STATE3 = "返回修改";
        public const String PROJECT_SUBMIT_STATE4 = "审核通过";
        public const String PROJECT_SUBMIT_STATE5 = "审核未通过";
        public const String PROJECT_SUBMIT_STATE6 = "在填写";

        /// <summary>
        /// These four have the same texts and the same codes as UNIT_STATE_1 to UNIT_STATE_4, so
        /// GetUnitState and PaseUnitStateCodeFromTypeName also convert them correctly.
        /// </summary>
        public const String PROJECT_USER_STATUS1 = "待审核";
        public const String PROJECT_USER_STATUS2 = "退回修改";
        public const String PROJECT_USER_STATUS3 = "审核通过";
        public const String PROJECT_USER_STATUS4 = "审核未通过";

        public const String PROJECT_USER_STATUS1_CODE = "1";
        public const String PROJECT_USER_STATUS2_CODE = "2";
        public const String PROJECT_USER_STATUS3_CODE = "3";
        public const String PROJECT_USER_STATUS4_CODE = "4";

        /// <summary>
        /// UNIT_STATE_5 and UNIT_STATE_6 extend the shared four-state list with two extra states.
        /// </summary>
        public const string UNIT_STATE_1 = "待审核";
        public const string UNIT_STATE_2 = "退回修改";
        public const string UNIT_STATE_3 = "审核通过";
        public const string UNIT_STATE_4 = "审核未通过";
        public const string UNIT_STATE_5 = "已确认";
        public const string UNIT_STATE_6 = "未确认";

        public const string UNIT_STATE__CODE_1 = "1";
        public const string UNIT_STATE__CODE_2 = "2";
        public const string UNIT_STATE__CODE_3 = "3";
        public const string UNIT_STATE__CODE_4 = "4";
        public const string UNIT_STATE__CODE_5 = "5";
        public const string UNIT_STATE__CODE_6 = "6";

        /// <summary>
        /// Maps a stored workflow code from "0" to "6" to its display name, so "4" returns
        /// BOARD_WAIT. Null or any other code, such as "7", returns the same unknown-type text that
        /// GetUserType uses, and that text matches no state name, so passing it to GetStateCode
        /// yields "0".
        /// </summary>
        public static String GetStateType(string type) 
        {
            switch (type)
            {
                case WAIT_CODE:
                    return WAIT;
                case BACK_CODE:
                    return BACK;
                case UNIT_WAIT_CODE:
                    return UNIT_WAIT;
                case RECOMN_WAIT_CODE:
                    return RECOMN_WAIT;
                case BOARD_WAIT_CODE:
                    return BOARD_WAIT;
                case BOARD_PASS_CODE:
                    return BOARD_PASS;
                case RESUTL_UPDATE_CODE:
                    return RESUTL_UPDATE;
                default:
                    return "未知用户类型";
            }
        }

        /// <summary>
        /// Reverses GetStateType for the seven display names. A C# string switch uses exact ordinal
        /// equality, so a name with an extra space falls to the default branch.
        /// </summary>
        public static string GetStateCode(string typeName)
        {
            switch (typeName)
            {
                case WAIT:
                    return WAIT_CODE;
                case BACK:
                    return BACK_CODE;
                case UNIT_WAIT:
                    return UNIT_WAIT_CODE;
                case RECOMN_WAIT:
                    return RECOMN_WAIT_CODE;
                case BOARD_WAIT:
                    return BOARD_WAIT_CODE;
                case BOARD_PASS:
                    return BOARD_PASS_CODE;
                case RESUTL_UPDATE:
                    return RESUTL_UPDATE_CODE;
                default:
                    // Any unmatched name, including null, maps to WAIT_CODE "0",
                    // so an unknown state is stored as the first workflow step.
                    return WAIT_CODE;
            }
        }
        
        /// <summary>
        /// Turns a user type code into its display name, so "5" returns USER_TYPE_ACCPET. The code
        /// "0", null, or anything outside "1" to "9" returns the unknown-type text.
        /// </summary>
        public static string GetUserType(string type)
        {
            switch (type)
            {
                case USER_TYPE_PROJECT_CODE:
                    return USER_TYPE_PROJECT;
                case USER_TYPE_RECOMM_CODE:
                    return USER_TYPE_RECOMM;
                case USER_TYPE_EXPERT_CODE:
                    return USER_TYPE_EXPERT;
                case USER_TYPE_UNIT_CODE:
                    return USER_TYPE_UNIT;
                case USER_TYPE_CHUSHI_CODE:
                    return USER_TYPE_CHUSHI;
                case USER_TYPE_ACCPERT_CODE:
                    return USER_TYPE_ACCPET;
                case USER_TYPE_SYSTEM_CODE:
                    return USER_TYPE_SYSTEM;
                case USER_TYPE_EVALUTE_CODE:
                    return USER_TYPE_EVALUTE;
                case USER_TYPE_ECOMMERCE_CODE:
                    return USER_TYPE_ECOMMERCE;
                default:
                    return "未知用户类型";
            }
        }

        /// <summary>
        /// Reverses GetUserType, so GetUserType(PaseUserTypeCodeFromTypeName(n)) returns n for each
        /// of the nine names. An unknown name gives "0", which GetUserType then shows as the
        /// unknown-type text.
        /// </summary>
        public static String PaseUserTypeCodeFromTypeName(string typeName)
        {
            switch (typeName)
            {
                case USER_TYPE_PROJECT:
                    return USER_TYPE_PROJECT_CODE;
                case USER_TYPE_RECOMM:
                    return USER_TYPE_RECOMM_CODE;
                case USER_TYPE_EXPERT:
                    return USER_TYPE_EXPERT_CODE;
                case USER_TYPE_UNIT:
                    return USER_TYPE_UNIT_CODE;
                case USER_TYPE_CHUSHI:
                    return USER_TYPE_CHUSHI_CODE;
                case USER_TYPE_ACCPET:
                    return USER_TYPE_ACCPERT_CODE;
                case USER_TYPE_SYSTEM:
                    return USER_TYPE_SYSTEM_CODE;
                case USER_TYPE_EVALUTE:
                    return USER_TYPE_EVALUTE_CODE;
                case USER_TYPE_ECOMMERCE:
                    return USER_TYPE_ECOMMERCE_CODE;
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Turns a one-letter decision into the next workflow display name. "Y" advances to
        /// RECOMN_WAIT, "M" returns BACK, and anything else, including lowercase "y" or null, gives
        /// WAIT. The result is a name, not a code, so GetStateCode turns the "Y" result into "3".
        /// </summary>
        public static string GetUnitWorkState(string state)
        {
            switch (state)
            {
                case "Y":
                    return RECOMN_WAIT; //待组织单位推荐
                case "M":
                    return BACK;
                default:
                    return WAIT;   //填报中
            }
        }

        /// <summary>
        /// Follows the same pattern one step later: "Y" gives BOARD_WAIT, which GetStateCode turns
        /// into "4", "M" gives BACK with code "1", and other input gives WAIT with code "0".
        /// </summary>
        public static string GetRecomnWorkState(string state)
        {
            switch (state)
            {
                case "Y":
                    return BOARD_WAIT; //待市科信局受理
                case "M":
                    return BACK;
                default:
                    return WAIT;   //填报中
            }
        }

        /// <summary>
        /// Follows the same pattern at the last step, where "Y" gives BOARD_PASS with code "5".
        /// None of the three work-state methods ever returns UNIT_WAIT or RESUTL_UPDATE.
        /// </summary>
        public static string GetChsWorkState(string state)
        {
            switch (state)
            {
                case "Y":
                    return BOARD_PASS;  //市科信局已受理
                case "M":
                    return BACK;
                default:
                    return WAIT;   //填报中
            }
        }

        /// <summary>
        /// Unknown codes and null fall back to APPLY_STATE_1, the same result as a real "1", so the
        /// output cannot separate bad input from an unsubmitted state.
        /// </summary>
        public static string GetApplyState(string type)
        {
            switch (type)
            {
                case APPLY_STATE__CODE_1:
                    return APPLY_STATE_1;
                case APPLY_STATE__CODE_2:
                    return APPLY_STATE_2;
                case APPLY_STATE__CODE_3:
                    return APPLY_STATE_3;
                default:
                    return APPLY_STATE_1;
            }
        }

        /// <summary>
        /// Falls back to "1" in the same way, so the two apply converters round-trip the three
        /// names and collapse everything else to the first state. Text equal to BACK gives "3"
        /// here, while GetStateCode gives "1" for that same text.
        /// </summary>
        public static string GetApplyCode(string typeName)
        {
            switch (typeName)
            {
                case APPLY_STATE_1:
                    return APPLY_STATE__CODE_1;
                case APPLY_STATE_2:
                    return APPLY_STATE__CODE_2;
                case APPLY_STATE_3:
                    return APPLY_STATE__CODE_3;
                default:
                    return APPLY_STATE__CODE_1;
            }
        }

        /// <summary>
        /// Maps codes "1" to "3" to document names, and null or any other code gives
        /// Documents_TPYE_1.
        /// </summary>
        public static string GetDocumentType(string type)
        {
            switch (type)
            {
                case Documents_TPYE_CODE_1:
                    return Documents_TPYE_1;
                case Documents_TPYE_CODE_2:
                    return Documents_TPYE_2;
                case Documents_TPYE_CODE_3:
                    return Documents_TPYE_3;
                default:
                    return Documents_TPYE_1;
            }
        }

        /// <summary>
        /// Reverses GetDocumentType, and unmatched names give "1", so a typo in a stored name
        /// silently becomes the first document type.
        /// </summary>
        public static string GetDocumentTypeCode(string typeName)
        {
            switch (typeName)
            {
                case Documents_TPYE_1:
                    return Documents_TPYE_CODE_1;
                case Documents_TPYE_2:
                    return Documents_TPYE_CODE_2;
                case Documents_TPYE_3:
                    return Documents_TPYE_CODE_3;
                default:
                    return Documents_TPYE_CODE_1;
            }
        }

        /// <summary>
        /// Maps codes "1" to "6" to unit display names, so "5" returns UNIT_STATE_5.
        /// </summary>
        public static String GetUnitState(string type)
        {
            switch (type)
            {
                case UNIT_STATE__CODE_1:
                    return UNIT_STATE_1;
                case UNIT_STATE__CODE_2:
                    return UNIT_STATE_2;
                case UNIT_STATE__CODE_3:
                    return UNIT_STATE_3;
                case UNIT_STATE__CODE_4:
                    return UNIT_STATE_4;
                case UNIT_STATE__CODE_5:
                    return UNIT_STATE_5;
                case UNIT_STATE__CODE_6:
                    return UNIT_STATE_6;
                default:
                    // Unknown codes and null display as UNIT_STATE_4, so they are
                    // indistinguishable from a real code "4".
                    return UNIT_STATE_4;
            }
        }

        /// <summary>
        /// Reverses GetUnitState for the six names. Because GetUnitState returns UNIT_STATE_4 for
        /// unknown codes, a round trip of "9" comes back as "4".
        /// </summary>
        public static String PaseUnitStateCodeFromTypeName(string typeName)
        {
            switch (typeName)
            {
                case UNIT_STATE_1:
                    return UNIT_STATE__CODE_1;
                case UNIT_STATE_2:
                    return UNIT_STATE__CODE_2;
                case UNIT_STATE_3:
                    return UNIT_STATE__CODE_3;
                case UNIT_STATE_4:
                    return UNIT_STATE__CODE_4;
                case UNIT_STATE_5:
                    return UNIT_STATE__CODE_5;
                case UNIT_STATE_6:
                    return UNIT_STATE__CODE_6;
                default:
                    // Returns "0", which is no UNIT_STATE code.
                    return "0";
            }
        }
    }
}
