/*
 * Checks ViewDeal's access rule for each viewer type, with every refusal raising ProjectException
 * code 300002.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class ViewHandlerTests
    {
        private static void AssertRefused(System.Action view)
        {
            ProjectException e = Assert.ThrowsException<ProjectException>(view);
            Assert.AreEqual(300002, e.ErrorCode);
        }

        [TestMethod]
        public void OnlyTheProjectsOwnViewersMayViewIt()
        {
            // typeId, userId, projectUserId, projectUnitId, projectRecomnId, unitId
            ViewHandler.ViewDeal(1, 7, 7, 0, 0, 0);
            // Type 1 compares the user with the project's user, type 4 the unit with the project's
            // unit, and type 2 the unit with projectRecomnId; types 7 and 99 pass.
            AssertRefused(() => ViewHandler.ViewDeal(1, 7, 8, 0, 0, 0));
            ViewHandler.ViewDeal(4, 0, 0, 3, 0, 3);
            AssertRefused(() => ViewHandler.ViewDeal(4, 0, 0, 3, 0, 2));
            ViewHandler.ViewDeal(2, 0, 0, 0, 5, 5);
            AssertRefused(() => ViewHandler.ViewDeal(2, 0, 0, 0, 5, 3));
            ViewHandler.ViewDeal(7, 1, 2, 3, 4, 5);
            ViewHandler.ViewDeal(99, 1, 2, 3, 4, 5);
        }

        [TestMethod]
        public void ShortOverloadChecksOnlyType2()
        {
            ViewHandler.ViewDeal("2", 5, 5);
            AssertRefused(() => ViewHandler.ViewDeal("2", 5, 6));
            // The short overload compares the ids for type 2, while type 4 and null pass
            // regardless of them.
            ViewHandler.ViewDeal("4", 5, 6);
            ViewHandler.ViewDeal(null, 5, 6);
        }
    }
}
