/*
 * Updates the program from its own folder. It loads the local component list, fetches the server's
 * list with a ?type=config request, runs UpdateSystem.Update and then calls StartExe unless
 * Common.isUpdateSelf is set. Any failure is only logged.
 */
using System;
using System.Net;
using clHttpControl;

namespace updateRalsazo
{
    static class Program
    {
        /// <summary>
        /// 升级系统：以本程序目录为TALSALIA目录，取服务器组件列表后执行更新
        /// </summary>
        static void Main()
        {
            new LogHelper(Common.strAppPath + "log4net.config");
            try
            {
                Common.talsaliaEXEpath = Common.strAppPath;
                Common.talsaliaDatapath = Common.strAppPath + @"Data\cpms.mdb";
                DetailXml detail = new DetailXml();
                detail.LoadLocalXml();
                WebResponse response = WebRequest.Create(Common.strUrl + "?type=config").GetResponse();
                detail.getUpdateList(response.GetResponseStream(), false, Common.UpdatePart);
                response.Close();
                UpdateSystem update = new UpdateSystem();
                update.Update();
                if (!Common.isUpdateSelf)
                    update.StartExe();
            }
            catch (Exception exp)
            {
                LogHelper.Error("updateRalsazo is failed", exp);
            }
        }
    }
}
