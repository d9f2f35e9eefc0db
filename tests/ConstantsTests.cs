/*
 * Checks the lookups that turn status, user, application, document and unit codes into display
 * names and back, the defaults they fall back to, the work state a review result leads to, and the
 * category a unit type belongs to. The tests only call static lookups, so they share no state and
 * can run in any order.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class ConstantsTests
    {
        [TestMethod]
        public void CodesBecomeNamesAndBack()
        {
            // Each pair reads a code to its name and the name back to the same code, so a table
            // edit that breaks either direction fails here.
            Assert.AreEqual("待单位审核", Constants.GetStateType("2"));
            Assert.AreEqual("2", Constants.GetStateCode("待单位审核"));
            Assert.AreEqual("单位用户", Constants.GetUserType("4"));
            Assert.AreEqual("4", Constants.PaseUserTypeCodeFromTypeName("单位用户"));
            Assert.AreEqual("返回修改", Constants.GetApplyState("3"));
            Assert.AreEqual("3", Constants.GetApplyCode("返回修改"));
            Assert.AreEqual("护照", Constants.GetDocumentType("2"));
            Assert.AreEqual("2", Constants.GetDocumentTypeCode("护照"));
            Assert.AreEqual("审核通过", Constants.GetUnitState("3"));
            Assert.AreEqual("3", Constants.PaseUnitStateCodeFromTypeName("审核通过"));
            Assert.AreEqual("初筛结果返回修改", Constants.GetStateType("6"));
            Assert.AreEqual("6", Constants.GetStateCode("初筛结果返回修改"));
            Assert.AreEqual("已确认", Constants.GetUnitState("5"));
            Assert.AreEqual("未确认", Constants.GetUnitState("6"));
            Assert.AreEqual("5", Constants.PaseUnitStateCodeFromTypeName("已确认"));
            Assert.AreEqual("6", Constants.PaseUnitStateCodeFromTypeName("未确认"));
            // Two calls must give the very same object, so Configuration keeps one shared
            // instance.
            Assert.AreSame(Configuration.GetInstance(), Configuration.GetInstance());
            Assert.AreEqual("UNIT", Configuration.GetUnitTopCode());
            Assert.AreEqual("RECOMM", Configuration.GetRecommUnitTopCode());
        }

        [TestMethod]
        public void UnknownCodesAndNamesGetTheDefaults()
        {
            // Unknown or null input does not throw here: each lookup returns a fixed default, and
            // the defaults differ by table, so a null state name gives 0 while a null document
            // name gives 1.
            Assert.AreEqual("未知用户类型", Constants.GetStateType("7"));
            Assert.AreEqual("0", Constants.GetStateCode(null));
            Assert.AreEqual("未知用户类型", Constants.GetUserType("0"));
            Assert.AreEqual("0", Constants.PaseUserTypeCodeFromTypeName("x"));
            Assert.AreEqual("未提交", Constants.GetApplyState(null));
            Assert.AreEqual("1", Constants.GetApplyCode("x"));
            Assert.AreEqual("身份证", Constants.GetDocumentType("9"));
            Assert.AreEqual("1", Constants.GetDocumentTypeCode(null));
            Assert.AreEqual("审核未通过", Constants.GetUnitState("7"));
            Assert.AreEqual("0", Constants.PaseUnitStateCodeFromTypeName("x"));
        }

        [TestMethod]
        public void ReviewResultGivesNextWorkState()
        {
            // Y leads to a next state that differs for each of the three reviewers, M gives one
            // return state for all three, and anything else, null included, gives the editing
            // state.
            Assert.AreEqual("待组织单位推荐", Constants.GetUnitWorkState("Y"));
            Assert.AreEqual("待市科信局受理", Constants.GetRecomnWorkState("Y"));
            Assert.AreEqual("市科信局已受理", Constants.GetChsWorkState("Y"));
            Assert.AreEqual("返回修改", Constants.GetUnitWorkState("M"));
            Assert.AreEqual("返回修改", Constants.GetRecomnWorkState("M"));
            Assert.AreEqual("返回修改", Constants.GetChsWorkState("M"));
            Assert.AreEqual("填报中", Constants.GetUnitWorkState("N"));
            Assert.AreEqual("填报中", Constants.GetRecomnWorkState(null));
            // Lowercase y falls to the default, so the result letter is matched case-sensitively.
            Assert.AreEqual("填报中", Constants.GetChsWorkState("y"));
        }

        [TestMethod]
        public void UnitTypeGivesItsCategory()
        {
            // A unit type maps to its broader category; an empty or unlisted type lands in the
            // same category as 其他 itself.
            Assert.AreEqual("企业", GetParentLev.ParentLev("私营企业"));
            Assert.AreEqual("事业单位", GetParentLev.ParentLev("其他事业单位"));
            Assert.AreEqual("政府部门", GetParentLev.ParentLev("政府部门"));
            Assert.AreEqual("其他", GetParentLev.ParentLev("其他"));
            Assert.AreEqual("其他", GetParentLev.ParentLev(""));
            Assert.AreEqual("其他", GetParentLev.ParentLev("个体户"));
        }
    }
}
