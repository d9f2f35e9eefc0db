/*
 * Checks whether a user may view a record by comparing the user's own id with the owning id that
 * matters for the user's type, throwing ProjectException with code 300002 on a mismatch. Types
 * without a check, and unknown types, return without error.
 */
namespace com.solletra.project.module.utility
{
    public class ViewHandler
    {
        public static void ViewDeal(int typeId ,int userId,int projectUserId,int projectUnitId,int projectRecomnId,int unitId)
        {
            // The Constants case labels are matched as strings, so the decimal text of typeId must
            // equal one of them for a check to run.
            switch (typeId.ToString())
            {
                case Constants.USER_TYPE_PROJECT_CODE:
                    if (userId != projectUserId)
                    {
                        throw new ProjectException(300002);
                    }
                    break;
                case Constants.USER_TYPE_UNIT_CODE:
                    if (unitId != projectUnitId)
                    {
                        throw new ProjectException(300002);
                    }
                    break;
                // Here unitId, not userId, is compared with projectRecomnId.
                case Constants.USER_TYPE_RECOMM_CODE:
                    if (unitId != projectRecomnId)
                    {
                        throw new ProjectException(300002);
                    }
                    break;
                case Constants.USER_TYPE_ACCPERT_CODE:
                    break;
                case Constants.USER_TYPE_CHUSHI_CODE:
                    break;
                case Constants.USER_TYPE_SYSTEM_CODE:
                    break;
                case Constants.USER_TYPE_EVALUTE_CODE:
                    break;
                default :
                    break;
            }
            return;
        }

        public static void ViewDeal(string typeId, int CurrentId, int resultId)
        {
            switch (typeId)
            {
                // In this overload only the USER_TYPE_RECOMM_CODE case compares ids; the unit case
                // passes without a check.
                case Constants.USER_TYPE_UNIT_CODE:
                    break;
                case Constants.USER_TYPE_RECOMM_CODE:
                    if (CurrentId != resultId)
                    {
                        throw new ProjectException(300002);
                    }
                    break;
                case Constants.USER_TYPE_ACCPERT_CODE:
                    break;
                case Constants.USER_TYPE_CHUSHI_CODE:
                    break;
                case Constants.USER_TYPE_SYSTEM_CODE:
                    break;
                case Constants.USER_TYPE_EVALUTE_CODE:
                    break;
                default:
                    break;
            }
            return;
        }
    }
}
