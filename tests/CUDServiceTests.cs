/*
 * Tests CUDService's add, list, modify, delete and change-counter calls, and WebForm1's page load,
 * against the database. xUnit makes a new instance per test, so each test gets its own tick-based
 * user id. Add stores department 100 on platform 2 under app "Test" and keeps the returned sort
 * number in sortNo.
 */
using System;
using Xunit;

namespace VALRELIO.Org.CommonlyUsedDept.Tests
{
    public class CUDServiceTests
    {
        private readonly CUDService service = new CUDService();
        private readonly long userId = DateTime.Now.Ticks;
        private long sortNo;
        private string ret;

        private long Add(long givenSortNo)
        {
            long newRecId = 0;
            sortNo = givenSortNo;
            Assert.Equal(1, service.AddCommonlyUsedDept(userId, "Test", 100, ref sortNo, 2, ref newRecId));
            return newRecId;
        }

        /// <summary>
        /// Lets the test call WebForm1's Page_Load with empty event arguments.
        /// </summary>
        private class Page : WebForm1
        {
            public void Load()
            {
                Page_Load(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void AddPutsSortNoZeroAfterTheLast()
        {
            Add(7);
            Add(0);
            // 7 is the highest so far, so sort number 0 appends as 7 + 1.
            Assert.Equal(8, sortNo);
        }

        [Fact]
        public void ListIsOrderedBySortNoAndAnswersZeroForNone()
        {
            Assert.Equal(0, service.GetCommonlyUsedDeptInfo(userId, "Test", ref ret));
            // With no records the call returns 0 and leaves ret null.
            Assert.Null(ret);
            long first = Add(5);
            long second = Add(3);
            Assert.Equal(1, service.GetCommonlyUsedDeptInfo(userId, "Test", ref ret));
            // The record with sort number 3 is listed first, though it was added second.
            Assert.Equal("[{\"RecId\":" + second + ",\"DepId\":100,\"SortNo\":3,\"PlatForm\":2},{\"RecId\":" + first + ",\"DepId\":100,\"SortNo\":5,\"PlatForm\":2}]", ret);
        }

        [Fact]
        public void ModifyAnswersZeroForAMissingRecord()
        {
            Assert.Equal(1, service.ModifyCommonlyUsedDept(Add(1), 4));
            service.GetCommonlyUsedDeptInfo(userId, "Test", ref ret);
            Assert.Contains("\"SortNo\":4", ret);
            Assert.Equal(0, service.ModifyCommonlyUsedDept(-1, 4));
        }

        [Fact]
        public void DeleteRemovesTheRecordOnce()
        {
            long recId = Add(1);
            Assert.Equal(1, service.DeleteCommonlyUsedDept(recId));
            Assert.Equal(0, service.DeleteCommonlyUsedDept(recId));
            Assert.Equal(0, service.GetCommonlyUsedDeptInfo(userId, "Test", ref ret));
        }

        [Fact]
        public void ChangeIdRisesWithAddModifyAndDelete()
        {
            Assert.Equal(0, service.GetCommonlyUsedDeptChange(userId, "Test", ref ret));
            long recId = Add(1);
            service.ModifyCommonlyUsedDept(recId, 2);
            service.DeleteCommonlyUsedDept(recId);
            Assert.Equal(1, service.GetCommonlyUsedDeptChange(userId, "Test", ref ret));
            // Add, modify and delete each raise the counter once, giving 3.
            Assert.Equal("3", ret);
        }

        [Fact]
        public void WebForm1LoadAddsAndModifiesARecord()
        {
            // User 8080 is fixed and shared by every run, so the counter is compared against its
            // value before the load.
            service.GetCommonlyUsedDeptChange(8080, "Web8080", ref ret);
            long before = Convert.ToInt64(ret);
            new Page().Load();
            service.GetCommonlyUsedDeptChange(8080, "Web8080", ref ret);
            Assert.Equal(before + 3, Convert.ToInt64(ret));
            service.GetCommonlyUsedDeptInfo(8080, "Web8080", ref ret);
            // After the load the last listed record has sort number 3 and platform 1000.
            Assert.EndsWith("\"SortNo\":3,\"PlatForm\":1000}]", ret);
        }
    }
}
