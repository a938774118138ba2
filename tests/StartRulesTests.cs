using System.Linq;
using App.Security;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using Xunit;

namespace Customerinfo.Tests
{
    public class StartRulesTests
    {
        [Fact]
        public void ProductConfigSetsEditionAddressesAndFieldLists()
        {
            ConfigUtil.LoadConfig(CryptoUtil.DecryptString(34826));
            Assert.Equal(ConfigUtil.m_versionName, PublicData.SoftCode);
            Assert.StartsWith("http://127.0.0.1", PublicData.Elrenix_ServerXMLURL);
            Assert.Equal("Gid:ComName,LinkMan,Phone,Mobile,Fax,Email,Address,ComSite", ConfigUtil.m_queryStr);
            Assert.Equal(8, ConfigUtil.m_AllFiledData.Count);
            Assert.Equal(new[] { "ComName", "LinkMan" }, ConfigUtil.getExportFileds().Take(2).Select(f => f.Name));
        }

        [Fact]
        public void UnansweredLoginIsARefusalWithoutAMessage()
        {
            string url = PublicData.Elrenix_ServerLoginURL;
            PublicData.Elrenix_ServerLoginURL = "http://127.0.0.1:9/CustomerWebService.asmx";
            Entity_Validator result = new UserValidator().UserCheck("", "", "tester", "secret", "", "", "", "");
            PublicData.Elrenix_ServerLoginURL = url;
            Assert.Equal(0, result.IsSuccess);
            Assert.Equal("0", result.UserType);
            Assert.Equal("连接服务器失败", result.TipMessage);
        }

        [Fact]
        public void RefusedLoginLeavesTheAccountUnpaid()
        {
            LoginTests.UseAccountServer();
            Entity_Validator result = new UserValidator().UserCheck("", "", "tester", "secret", new RegCheck().GetComputerCode(), "", "", "");
            Assert.Equal(0, result.IsSuccess);
            Assert.Equal(AccountServer.Program.RefusalTip, result.TipMessage);
            Assert.NotEqual(new RegCheck().Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV), PublicData.UserType);
        }
    }
}
