using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.SearchMng;
using Xunit;

namespace Customerinfo.Tests
{
    /// <summary>
    /// The screens nothing opens (SearchContor, frmFormatInfo), created directly: the rules they hold.
    /// </summary>
    public class SearchContorTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, Any).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Marking chosen customers flags every id of the list, in batches of 21 and a remainder.
        /// </summary>
        [Fact]
        public void MarkingFlagsEveryIdOfTheList()
        {
            string file = Path.Combine(Application.StartupPath, "contor-test.db");
            ConfigUtil.m_dataBaseName = "contor-test.db";
            try
            {
                File.Delete(file);
                dbOperate db = new dbOperate();
                db.ExecuteSql("create table customer([客户编号] integer, InWebFlag2 integer default 0)");
                for (int i = 1; i <= 26; i++)
                    db.ExecuteSql("insert into customer([客户编号]) values(@p0)", i);

                UiHost.Run(() =>
                {
                    using (SearchContor contor = new SearchContor())
                    {
                        contor.GetType().GetField("dataOperator", Any).SetValue(contor, new dbOperate());
                        Call(contor, "ExecuteSplitQueries", string.Join(",", Enumerable.Range(1, 25)));
                    }
                });

                Assert.Equal(25, Convert.ToInt32(db.GetSingle("select count(*) from customer where InWebFlag2=1")));
                Assert.Equal(0, Convert.ToInt32(db.GetSingle("select InWebFlag2 from customer where [客户编号]=26")));
            }
            finally
            {
                ConfigUtil.m_dataBaseName = "data.db";
                File.Delete(file);
            }
        }

        /// <summary>
        /// The format rules: a leading mark is added once and taken off whole; full-width text is made half-width before the pattern reads it.
        /// </summary>
        [Fact]
        public void FormatMarksOnceAndReadsHalfWidth()
        {
            UiHost.Run(() =>
            {
                using (frmFormatInfo form = new frmFormatInfo())
                {
                    Assert.Equal("<mark>0571", Call(form, "TrimLeadingDelimiters", "0571"));
                    Assert.Equal("<mark>0571", Call(form, "TrimLeadingDelimiters", "<mark>0571"));
                    Assert.Equal("0571", Call(form, "TrimTrailingDelimiters", "<mark>0571"));
                    Assert.Equal("<mark>12345", Call(form, "TransformSegments", "电话：１２３４５", "", "([0-9]+)", 2));
                    Assert.Equal("<mark>678", Call(form, "TransformSegments", "<mark>６７８", "", "(<mark>[0-9]+)", 2));
                }
            });
        }
    }
}
