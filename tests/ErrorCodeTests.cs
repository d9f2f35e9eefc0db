/*
 * Checks that error codes raised by the library resolve to messages through ExceptionManager, and
 * that ProjectException keeps its code and cause.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class ErrorCodeTests
    {
        [TestMethod]
        public void RaisedCodeGetsItsMessage()
        {
            // A refused type-2 view raises the code whose message is looked up here, which ties
            // ViewHandler to the error code table.
            ProjectException e = Assert.ThrowsException<ProjectException>(() => ViewHandler.ViewDeal("2", 1, 2));
            Assert.AreEqual("没有查看该项目的权限", ExceptionManager.GetErrorMessage(e.ErrorCode));
            Assert.AreEqual("找不到文件", ExceptionManager.GetErrorMessage(ExceptionManager.ErrorCodesList, 300003));
            // Four entries, matching the four Code nodes that FileOperatorTests reads from
            // ErrorCodes.config.
            Assert.AreEqual(4, ExceptionManager.GetErrorCodes().Count);
        }

        [TestMethod]
        public void UnknownCodeHasNoMessage()
        {
            Assert.IsNull(ExceptionManager.GetErrorMessage(123456));
            Assert.IsNull(ExceptionManager.GetErrorMessage(null, 300002));
        }

        [TestMethod]
        public void ExceptionKeepsItsCodeAndCause()
        {
            Exception cause = new InvalidOperationException("cause");
            ProjectException e = new ProjectException("读取文件失败", 150005, cause);
            Assert.AreEqual(150005, e.ErrorCode);
            Assert.AreSame(cause, e.getRootCause());
            // Without arguments the code defaults to 999999, and with only a message it is 0.
            Assert.AreEqual(999999, new ProjectException().ErrorCode);
            Assert.AreEqual(0, new ProjectException("x").ErrorCode);
            Assert.IsNull(new ProjectException("x", 300003).getRootCause());
            StringAssert.Contains(StackTraceUtil.getStackTrace(e), "读取文件失败");
        }
    }
}
