/*
 * Saves patent-application data held in memory into the client database tables through ExecuteSql,
 * and prepares those objects and their storage folders on disk. The data is an application
 * (ShenQingXX), its case (AnJuan) and the case's files (ShenQingWJ). Each save method opens one
 * OleDb transaction and writes rows in parent-to-child order: application, then case, then files.
 * At the first step that reports -1 it rolls back and returns a negative code naming that step;
 * SaveProjectAndCase also queues the folder it would leave behind in the deleted-files XML list.
 * The Create, Get and Fetch methods build path strings that later steps depend on: an application
 * folder under the type's base path, a "new\" or "others\<case id>\" case folder, and one XML file
 * per form inside the case folder. The remaining helpers choose which number field identifies an
 * application of a given type and build semicolon-separated auto-fill strings from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using Model;
using DAL;
using BLL.Models;
using Utility;
using System.IO;
using System.Windows.Forms;

namespace BLL
{
    public class SQWJClass
    {
        /// <summary>
        /// Counts the entries whose SQWJ.ANJUANBH equals guid. An empty list gives 0, and an entry
        /// with a null SQWJ throws a NullReferenceException. For example, three entries whose case
        /// ids are G, H and G, with guid G, give 2.
        /// </summary>
        public static int GetWJNumber(List<ShenQingListFiles> sqfl,Guid guid)
        {
            int num = 0;
            foreach (ShenQingListFiles sqf in sqfl)
            {
                if (sqf.SQWJ.ANJUANBH == guid) num++;
            }

            return num;
        }
        /// <summary>
        /// Saves the application, its case and one file in one transaction. Each object is inserted
        /// when its IsSaved flag is false and updated otherwise. The method returns the insert
        /// result of a new file, 0 after an update-only save, or a negative code for the step that
        /// failed: -100 for the application insert or any exception, -150 for the application
        /// update, -200 and -250 for the case insert and update, -300 and -350 for the file insert
        /// and update, and -400 for the notice status update.
        /// </summary>
        public static int SaveProjectAndCase(string root,ShenQingWJ sqwj)
        {
            int num = 0;
            // These reads run before the try block, so a file without RelatedAnJuan or a case
            // without RelatedSQXX throws straight to the caller before any transaction exists.
            AnJuan anjuan = sqwj.RelatedAnJuan;
            ShenQingXX sqxx = anjuan.RelatedSQXX;
            ExecuteSql sqlExt = new ExecuteSql(Getconfiguration.GetConnectionString());
            // The same transaction is passed to every statement below, so either all rows from
            // this call commit together or none do.
            OleDbTransaction tran = sqlExt.CreateTransaction();
            string strSql;
            OleDbParameter[] parameters;
            string projectPath;

            try
            {
                //第一步保存申请信息
                if (!sqxx.IsSaved)
                {
                    // Writes an empty string instead of null into ZHUANLIMC and leaves the
                    // object's ZhuanLiMC changed to "", even if the save later fails.
                    if (sqxx.ZhuanLiMC == null) sqxx.ZhuanLiMC="";
                    strSql = "Insert Into [DZSQ_KHD_SHENQINGXX](SHENQINGBH,SHENQINGLX,ZHUANLIMC,SHENQINGH,ZHUANLIH,WEINEIBH,GUOJISQH,CHUANGJIANRQ,ZHUANGTAI,BEIZHU)";
                    strSql += " Values (@ShenQingBH,@ShenQingLX,@ZhuanLiMC,@ShenQingH,@ZhuanLiH,@WeiNeiBH,@GuoJiSQH,@ChuangJianRQ,@ZhuangTai,@BeiZhu)";
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@ShenQingBH",OleDbType.Guid),
                        new OleDbParameter("@ShenQingLX",OleDbType.VarChar,4),
                        new OleDbParameter("@ZhuanLiMC",OleDbType.VarChar,255),
                        new OleDbParameter("@ShenQingH",OleDbType.VarChar,20),
                        new OleDbParameter("@ZhuanLiH",OleDbType.VarChar,20),
                        new OleDbParameter("@WeiNeiBH",OleDbType.VarChar,20),
                        new OleDbParameter("@GuoJiSQH",OleDbType.VarChar,20),
                        new OleDbParameter("@ChuangJianRQ",OleDbType.Date),
                        new OleDbParameter("@ZhuangTai",OleDbType.VarChar,4),
                        new OleDbParameter("@BeiZhu",OleDbType.VarChar,255) 	};
                    //参数赋值
                    parameters[0].Value = sqxx.ShenQingBH;
                    // Enum values are stored as the text of their integer value; an enum member
                    // whose value is 3 is written as "3". That text must fit the VarChar(4)
                    // column.
                    parameters[1].Value = Convert.ToInt32(sqxx.ShenQingLX).ToString();
                    parameters[2].Value = sqxx.ZhuanLiMC;
                    parameters[3].Value = sqxx.ShenQingH;
                    parameters[4].Value = sqxx.ZhuanLiH;
                    parameters[5].Value = sqxx.WeiNeiBH;
                    parameters[6].Value = sqxx.GuoJiSQH;
                    // The application keeps the creation date already on the object, while the
                    // case and file below are stamped with the current time.
                    parameters[7].Value = sqxx.ChuangJianRQ;
                    parameters[8].Value = Convert.ToInt32(sqxx.SQXXZT).ToString();
                    parameters[9].Value = sqxx.BeiZhu;
                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        // Rollback comes first, so the queued folder matches a database that holds
                        // no row for this application.
                        sqlExt.RollbackTransaction(tran);
                        // The folder path is root + the type's base path + the application Guid,
                        // the same layout CreateTempNewApply used when it created the folder.
                        projectPath = root + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString();

                        // This branch runs only for an application that was never stored, so its
                        // whole folder is queued for later deletion.
                        Common.AppendDeletedFile(ConstClass.GetDeletedXmlPath(), EmDeleteType.Project, projectPath);
                        return -100;
                    }
                    // The flags of newly inserted objects are set only after the commit at the
                    // end.
                }
                else
                {
                    //第一步保存申请信息
                    strSql = "Update [DZSQ_KHD_SHENQINGXX] Set ZHUANLIMC=@ZHUANLIMC,GUOJISQH=@GUOJISQH,SHENQINGH=@SHENQINGH Where SHENQINGBH=@SHENQINGBH";
                    // An already stored application has only its name, international number and
                    // application number rewritten; type, status, note and creation date stay as
                    // stored.
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@ZHUANLIMC",OleDbType.VarChar,255),
                        new OleDbParameter("@GUOJISQH",OleDbType.VarChar,20),
                        new OleDbParameter("@SHENQINGH",OleDbType.VarChar,20),
                        new OleDbParameter("@SHENQINGBH",OleDbType.Guid) 
					};

                    parameters[0].Value = sqxx.ZhuanLiMC;
                    parameters[1].Value = sqxx.GuoJiSQH;
                    parameters[2].Value = sqxx.ShenQingH;
                    parameters[3].Value = sqxx.ShenQingBH;
                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        return -150;
                    }
                    sqxx.IsSaved = true;
                }

                //第二步保存案卷信息
                if (!anjuan.IsSaved)
                {
                    // The creation time is set on the object before the insert and stays set even
                    // if the transaction is rolled back.
                    anjuan.CHUANGJIANRQ = DateTime.Now;

                    strSql = "Insert Into [DZSQ_KHD_AJ](ANJUANBH,ANJUANMC,TIANXIEMS,ANJUANLX,SHENQINGBH,CHUANGJIANRQ,ANJUANZT,NEIBUBH)";
                    strSql += " Values (@ANJUANBH,@ANJUANMC,@TIANXIEMS,@ANJUANLX,@SHENQINGBH,@CHUANGJIANRQ,@ANJUANZT,@NEIBUBH)";
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@ANJUANBH",OleDbType.Guid) ,
                        new OleDbParameter("@ANJUANMC",OleDbType.VarChar,255) ,
                        new OleDbParameter("@TIANXIEMS",OleDbType.VarChar,4) ,
                        new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4) ,
                        new OleDbParameter("@SHENQINGBH",OleDbType.Guid) ,
                        new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date) ,
                        new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                        new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255)
                    };

                    //参数赋值
                    parameters[0].Value = anjuan.ANJUANBH;
                    parameters[1].Value = anjuan.ANJUANMC;
                    parameters[2].Value = Convert.ToInt32(anjuan.TIANXIEMS).ToString();
                    parameters[3].Value = Convert.ToInt32(anjuan.ANJUANLX).ToString();
                    parameters[4].Value = anjuan.SHENQINGBH;
                    parameters[5].Value = anjuan.CHUANGJIANRQ;
                    parameters[6].Value = Convert.ToInt32(anjuan.ANJUANZT).ToString();
                    parameters[7].Value = anjuan.NEIBUBH;

                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        // The insert branch above leaves sqxx.IsSaved false until commit, so this
                        // test is true exactly when the application row was inserted in this same
                        // call. Only then is the application folder queued for deletion.
                        projectPath = root + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString();
                        if (!sqxx.IsSaved) Common.AppendDeletedFile(ConstClass.GetDeletedXmlPath(), EmDeleteType.Project, projectPath);
                        return -200;
                    }
                }
                else
                {
                    // For a stored case, only the internal number NEIBUBH is rewritten.
                    strSql = "Update [DZSQ_KHD_AJ] Set NEIBUBH=@NEIBUBH Where ANJUANBH=@ANJUANBH";
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255) ,
                        new OleDbParameter("@ANJUANBH",OleDbType.Guid)
                    };

                    //参数赋值
                    parameters[0].Value = anjuan.NEIBUBH;
                    parameters[1].Value = anjuan.ANJUANBH;
                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        return -250;
                    }
                    anjuan.IsSaved = true;
                }



                //第三步保存文件
                if (!sqwj.IsSaved)
                {
                    // The file insert needs the case row written first because it carries the
                    // case's ANJUANBH; the file's own creation time is also stamped here.
                    sqwj.CHUANGJIANRQ = DateTime.Now;

                    strSql = "Insert Into [DZSQ_KHD_SQWJ](WENJIANMC,BIAOGEDM,WENJIANLX,ANJUANBH,CHUANGJIANLX,CHUANGJIANRQ,CUNCHULJ,WENJIANZT,PAGES,COUNTS)";
                    strSql += " Values (@WENJIANMC,@BIAOGEDM,@WENJIANLX,@ANJUANBH,@CHUANGJIANLX,@CHUANGJIANRQ,@CUNCHULJ,@WENJIANZT,@PAGES,@COUNTS)";
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@WENJIANMC",OleDbType.VarChar,255),
                        new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80),
                        new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                        new OleDbParameter("@CHUANGJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date),
                        new OleDbParameter("@CUNCHULJ",OleDbType.VarChar,255),
                        new OleDbParameter("@WENJIANZT",OleDbType.VarChar,4),
                        new OleDbParameter("@PAGES",OleDbType.Integer),
                        new OleDbParameter("@COUNTS",OleDbType.Integer)	
					};
                    //参数赋值
                    parameters[0].Value = sqwj.WENJIANMC;
                    parameters[1].Value = sqwj.BIAOGEDM;
                    parameters[2].Value = Convert.ToInt32(sqwj.WENJIANLX).ToString();
                    parameters[3].Value = sqwj.ANJUANBH;
                    parameters[4].Value = Convert.ToInt32(sqwj.CHUANGJIANLX).ToString();
                    parameters[5].Value = sqwj.CHUANGJIANRQ;
                    parameters[6].Value = sqwj.CUNCHULJ;
                    parameters[7].Value = Convert.ToInt32(sqwj.WENJIANZT).ToString();
                    parameters[8].Value = sqwj.PAGES;
                    parameters[9].Value = sqwj.COUNTS;

                    // InsertransactionSql is used instead of RunTransactionSQL so its result can
                    // be returned. -1 means failure; any other value is kept in num and returned
                    // after commit.
                    int findIndex = sqlExt.InsertransactionSql(strSql, parameters, tran);
                    //执行
                    if (-1 == findIndex)
                    {
                        sqlExt.RollbackTransaction(tran);
                        projectPath = root + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString();
                        if (!sqxx.IsSaved) Common.AppendDeletedFile(ConstClass.GetDeletedXmlPath(), EmDeleteType.Project, projectPath);
                        return -300;
                    }
                    else
                    {
                        num = findIndex;
                    }

                    //通知书处理
                    TongZhiShu tzs = sqwj.ReplyTZS;
                    // A notice is handled only when a new file is inserted and ReplyTZS is set.
                    // Its status becomes the DDF value in the same transaction, so the file row
                    // and the notice status commit or roll back together.
                    if (tzs != null)//代答复
                    {
                        //修改通知书状态（代答复）
                        strSql = "Update [DZSQ_KHD_TZS] Set ZHUANGTAI=@ZHUANGTAI Where TONGZHISBH=@TONGZHISBH";
                        parameters = new OleDbParameter[]{
                        new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                        new OleDbParameter("@TONGZHISBH",OleDbType.VarChar,16)
                        };
                        parameters[0].Value = Convert.ToInt32(EmTZSZT.DDF).ToString();
                        parameters[1].Value = tzs.TONGZHISBH;
                        //执行
                        if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                        {
                            sqlExt.RollbackTransaction(tran);

                            //删除申请文件夹
                            projectPath = ConstClass.Get_ZJWJ_Case_FullPath(root, anjuan.RelatedSQXX.ShenQingLX, anjuan.RelatedSQXX.ShenQingBH.ToString(), anjuan.ANJUANBH.ToString());
                            Common.AppendDeletedFile(ConstClass.GetDeletedXmlPath(), EmDeleteType.MiddleFile, projectPath);
                            return -400;
                        }

                    }
                }
                else//更新文件
                {
                    // A stored file has only its page count, count and status rewritten, and it is
                    // found by its numeric WENJIANBH key, not by name.
                    strSql = "Update [DZSQ_KHD_SQWJ] Set PAGES=@PAGES,COUNTS=@COUNTS,WENJIANZT=@WENJIANZT Where WENJIANBH=@WENJIANBH";
                    parameters = new OleDbParameter[]{
						
						new OleDbParameter("@PAGES",OleDbType.Integer),
						new OleDbParameter("@COUNTS",OleDbType.Integer),
						new OleDbParameter("@WENJIANZT",OleDbType.VarChar,4),
                        new OleDbParameter("@WENJIANBH",OleDbType.BigInt)
						};
                    parameters[0].Value = sqwj.PAGES;
                    parameters[1].Value = sqwj.COUNTS;
                    parameters[2].Value = Convert.ToInt32(sqwj.WENJIANZT).ToString();
                    parameters[3].Value = sqwj.WENJIANBH;
                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        return -350;
                    }
                    sqwj.IsSaved = true;
                }
                
                // The flags are raised only after the commit succeeds. If any step before this
                // rolls back, objects that took the insert branch stay unsaved and a retry inserts
                // them again.
                sqlExt.CommitTransaction(tran);
                sqxx.IsSaved = true;
                anjuan.IsSaved = true;
                sqwj.IsSaved = true;
                // num stays 0 unless a new file was inserted, so an update-only save returns 0.
                return num;
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                // This path is also reached when an exception is thrown in a step that is only an
                // update. The application folder is queued for deletion only when the application
                // was not stored before, and the method still returns -100.
                sqlExt.RollbackTransaction(tran);
                projectPath = root + ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString();
                if (!sqxx.IsSaved) Common.AppendDeletedFile(ConstClass.GetDeletedXmlPath(), EmDeleteType.Project, projectPath);
                return -100;
            }
        }
        /// <summary>
        /// Changes case and application status in one transaction. An empty string means success; a
        /// fixed message names the update that returned -1; an exception's message is returned
        /// instead of thrown.
        /// </summary>
        public static string RejectSQXX(string anjuanbbh,Guid sqbh,string shengqingh)
        {
            ExecuteSql sqlExt = new ExecuteSql(Getconfiguration.GetConnectionString());
            OleDbTransaction tran = sqlExt.CreateTransaction();

            try
            {
                //调整案卷状态
                string strSql = "Update [DZSQ_KHD_AJ] set ANJUANZT=@ANJUANZT where ANJUANBBH=@ANJUANBBH";
                OleDbParameter[] parameters = new OleDbParameter[]{
						new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
						new OleDbParameter("@ANJUANBBH",OleDbType.VarChar,20)};
                parameters[0].Value = Convert.ToInt32(EmAJZT.SQBH).ToString();
                parameters[1].Value = anjuanbbh;
                //执行
                if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                {
                    sqlExt.RollbackTransaction(tran);
                    return "案卷状态保存失败";
                }

                //记录申请号
                strSql = "Update [DZSQ_KHD_SHENQINGXX] set ZHUANGTAI=@ZHUANGTAI ,shenqingh=@SHENQINGH  WHERE SHENQINGBH=@SHENQINGBH";
                parameters = new OleDbParameter[]{
						new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                        new OleDbParameter("@SHENQINGH",OleDbType.VarChar,20),
						new OleDbParameter("@SHENQINGBH",OleDbType.Guid)
                    };
                parameters[0].Value = Convert.ToInt32(EmSQXXZT.ShengQingH).ToString();
                parameters[1].Value = shengqingh;
                parameters[2].Value = sqbh;
                //执行
                if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                {
                    sqlExt.RollbackTransaction(tran);
                    return "申请信息状态改变失败";
                }
                // The commit runs only after both updates succeed, so the case status never
                // changes without the application record changing too.
                sqlExt.CommitTransaction(tran);
                return "";
           
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                sqlExt.RollbackTransaction(tran);
                // The exception is logged, the transaction rolled back and only e.Message
                // returned, so callers must treat any non-empty string as failure.
                return e.Message;
            }
        }
        /// <summary>
        /// Performs only the application-status part of the overload above, without a transaction
        /// or any case update.
        /// </summary>
        public static string RejectSQXX(Guid sqbh, string shengqingh)
        {
            ExecuteSql sqlExt = new ExecuteSql(Getconfiguration.GetConnectionString());

            //记录申请号
            string strSql = "Update [DZSQ_KHD_SHENQINGXX] set ZHUANGTAI=@ZHUANGTAI ,shenqingh=@SHENQINGH  WHERE SHENQINGBH=@SHENQINGBH";
            OleDbParameter[] parameters = new OleDbParameter[]{
						new OleDbParameter("@ZHUANGTAI",OleDbType.VarChar,4),
                        new OleDbParameter("@SHENQINGH",OleDbType.VarChar,20),
						new OleDbParameter("@SHENQINGBH",OleDbType.Guid)
                    };
            parameters[0].Value = Convert.ToInt32(EmSQXXZT.ShengQingH).ToString();
            parameters[1].Value = shengqingh;
            parameters[2].Value = sqbh;
            //执行
            try
            {
                // RunSql's return value is ignored, so this overload returns "" unless the call
                // throws.
                sqlExt.RunSql(strSql, parameters);
                return "";
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);                
                return e.Message;
            }
        }

        /// <summary>
        /// 创建般申请文件夹和申请信息和案卷信息
        /// </summary>
        /// <param name="store_root_path">存储路径</param>
        /// <param name="SQLX">申请类型</param>
        /// <returns>包含申请信息和案卷信息</returns>
        public static ShenQingXX CreateTempNewApply(string store_root_path, EmSQLX SQLX)
        {
            // Builds a brand-new application and its "new" case in memory and creates both folders
            // under store_root_path; no database row is written.
            ShenQingXX sqxx = new ShenQingXX();
            sqxx.ShenQingBH = Guid.NewGuid();
            // The relative application path is the type's base path + the new Guid + a trailing
            // backslash. With base path B and Guid g it becomes "Bg\", and the case path below
            // becomes "Bg\new\".
            sqxx.SqxxPath = ConstClass.Get_Store_Base_Path(SQLX) + sqxx.ShenQingBH.ToString() + "\\";
            try
            {
                // Directory.CreateDirectory also creates any missing parent folders and does not
                // fail when the folder already exists.
                DirectoryInfo di = Directory.CreateDirectory(store_root_path + sqxx.SqxxPath);  //new申请文件夹
                AnJuan anjuan = new AnJuan();
                anjuan.AnJuanPath = sqxx.SqxxPath + "new\\";
                string anjuan_root_path = store_root_path + anjuan.AnJuanPath;
                if (!Directory.Exists(anjuan_root_path))
                {
                    Directory.CreateDirectory(anjuan_root_path);
                }

                DateTime dt = DateTime.Now;
                // The case name is the current time as 14 digits to the second, so two cases
                // created in the same second share a name; only the Guid ANJUANBH tells them
                // apart.
                anjuan.ANJUANMC = dt.ToString("yyyyMMddHHmmss");
                anjuan.ANJUANBH = Guid.NewGuid();
                anjuan.ANJUANLX = EmAJLX.NEW; //new案卷
                anjuan.RelatedSQXX = sqxx;
                anjuan.SHENQINGBH = sqxx.ShenQingBH;

                // The placeholder name is a fixed prefix followed by the same 14-digit timestamp,
                // so the application name and the case name match.
                sqxx.ZhuanLiMC = "未命名--" + dt.ToString("yyyyMMddHHmmss");
                sqxx.ShenQingLX = SQLX;
                // The application and case point at each other, and the case also carries the
                // application's Guid in SHENQINGBH. SaveProjectAndCase reaches the application
                // through anjuan.RelatedSQXX.
                sqxx.RelatedAnJuan = anjuan;
                //将new案卷放入申请信息中
                //目前仅保证数据结构的完整，并没有真正意义存储路径。
                return sqxx;
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                // The error is logged and rethrown. Folders already created before the failure are
                // left in place.
                throw e;
            }
        }

        /// <summary>
        /// 创建谨的申请文件夹和申请信息和案卷信息
        /// </summary>
        /// <param name="store_root_path">存储路径</param>
        /// <param name="sqxx">申请信息</param>
        /// <returns>包含申请信息和案卷信息</returns>
        public static ShenQingXX CreateTempNewApply(string store_root_path, ShenQingXX sqxx)
        {
            // newSQXX is the caller's own object, not a copy, so every change below is visible
            // through the argument.
            ShenQingXX newSQXX = sqxx;
            // Marking the application as saved makes SaveProjectAndCase take the update branch for
            // it and insert only the new case.
            newSQXX.IsSaved = true;
            // This path has no trailing backslash, unlike the other overload, so the case path
            // below starts its "others" segment with a backslash.
            newSQXX.SqxxPath = ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString();
            try
            {
                DirectoryInfo di = Directory.CreateDirectory(store_root_path + newSQXX.SqxxPath);  //new申请文件夹
                AnJuan anjuan = new AnJuan();
                anjuan.ANJUANBH = Guid.NewGuid();
                // An additional case lives at application path + "\others\" + its own Guid + "\",
                // so several such cases can sit under one application folder.
                anjuan.AnJuanPath = newSQXX.SqxxPath + "\\others\\" + anjuan.ANJUANBH.ToString() + "\\";
                string anjuan_root_path = store_root_path + anjuan.AnJuanPath;
                if (!Directory.Exists(anjuan_root_path))
                {
                    Directory.CreateDirectory(anjuan_root_path);
                }

                DateTime dt = DateTime.Now;
                anjuan.ANJUANMC = dt.ToString("yyyyMMddHHmmss");
                // The MORE type together with OTHER fill mode is what makes GetTCIFromAnJuan
                // choose the "others" path instead of "new\".
                anjuan.ANJUANLX = EmAJLX.MORE; //others案卷
                anjuan.TIANXIEMS = EmTXMS.OTHER;
                anjuan.RelatedSQXX = newSQXX;
                anjuan.SHENQINGBH = sqxx.ShenQingBH;
                
                newSQXX.RelatedAnJuan = anjuan;
                //将案卷放入申请信息中
                //目前仅保证数据结构的完整，并没有真正意义存储路径。        
                return newSQXX;
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                // The error is logged and rethrown, as in the other overload.
                throw e;
            }
        }

        /// <summary>
        /// 从其他程序提取信息保存至中间库
        /// </summary>
        /// <param name="tempProjectInfo">工程信息</param>
        /// <param name="tempCaseInfo">案卷信息</param>
        /// <param name="filesList">文件信息</param>
        /// <returns>-100失败</returns>
        public static int SaveImportProjectCase(Hashtable tempProjectInfo, Hashtable tempCaseInfo, ArrayList filesList)
        {
            // Reads every value from Hashtables by fixed keys. A missing key yields null, which is
            // passed into the parameter as is. Returns 0 after commit, or -100, -200 or -300 for
            // the application, case or file insert, and -100 for any exception. It queues no
            // folders for deletion.
            ExecuteSql sqlExt = new ExecuteSql(Getconfiguration.GetConnectionString());
            OleDbTransaction tran = sqlExt.CreateTransaction();
            try
            {
                //第一步保存申请信息

                string strSql = "Insert Into [DZSQ_KHD_SHENQINGXX](SHENQINGBH,SHENQINGLX,ZHUANLIMC,SHENQINGH,ZHUANLIH,WEINEIBH,GUOJISQH,CHUANGJIANRQ,ZHUANGTAI,BEIZHU)";
                strSql += " Values (@ShenQingBH,@ShenQingLX,@ZhuanLiMC,@ShenQingH,@ZhuanLiH,@WeiNeiBH,@GuoJiSQH,@ChuangJianRQ,@ZhuangTai,@BeiZhu)";
                OleDbParameter[] parameters = new OleDbParameter[]{
                    new OleDbParameter("@ShenQingBH",OleDbType.Guid),
                    new OleDbParameter("@ShenQingLX",OleDbType.VarChar,4),
                    new OleDbParameter("@ZhuanLiMC",OleDbType.VarChar,255),
                    new OleDbParameter("@ShenQingH",OleDbType.VarChar,20),
                    new OleDbParameter("@ZhuanLiH",OleDbType.VarChar,20),
                    new OleDbParameter("@WeiNeiBH",OleDbType.VarChar,20),
                    new OleDbParameter("@GuoJiSQH",OleDbType.VarChar,20),
                    new OleDbParameter("@ChuangJianRQ",OleDbType.Date),
                    new OleDbParameter("@ZhuangTai",OleDbType.VarChar,4),
                    new OleDbParameter("@BeiZhu",OleDbType.VarChar,255) 	};
                //参数赋值
                parameters[0].Value = tempProjectInfo["ShenQingBH"];
                // Convert.ToInt32 of a missing (null) value gives 0, so an absent ShenQingLX or
                // SQXXZT is stored as "0".
                parameters[1].Value = Convert.ToInt32(tempProjectInfo["ShenQingLX"]).ToString();
                parameters[2].Value = tempProjectInfo["ZhuanLiMC"];
                parameters[3].Value = tempProjectInfo["ShenQingH"];
                parameters[4].Value = tempProjectInfo["ZhuanLiH"];
                parameters[5].Value = tempProjectInfo["WeiNeiBH"];
                parameters[6].Value = tempProjectInfo["GuoJiSQH"];
                // The creation date is always the current time; a date placed in the hashtable is
                // not used.
                parameters[7].Value = DateTime.Now;
                parameters[8].Value = Convert.ToInt32(tempProjectInfo["SQXXZT"]).ToString();
                parameters[9].Value = tempProjectInfo["BeiZhu"];
                //执行
                if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                {
                    sqlExt.RollbackTransaction(tran);
                    return -100;
                }


                //第二步保存案卷信息
                strSql = "Insert Into [DZSQ_KHD_AJ](ANJUANBH,ANJUANMC,TIANXIEMS,ANJUANLX,SHENQINGBH,CHUANGJIANRQ,ANJUANZT,NEIBUBH,BAOID)";
                strSql += " Values (@ANJUANBH,@ANJUANMC,@TIANXIEMS,@ANJUANLX,@SHENQINGBH,@CHUANGJIANRQ,@ANJUANZT,@NEIBUBH,@BAOID)";
                parameters = new OleDbParameter[]{
                    new OleDbParameter("@ANJUANBH",OleDbType.Guid) ,
                    new OleDbParameter("@ANJUANMC",OleDbType.VarChar,255) ,
                    new OleDbParameter("@TIANXIEMS",OleDbType.VarChar,4) ,
                    new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4) ,
                    new OleDbParameter("@SHENQINGBH",OleDbType.Guid) ,
                    new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date) ,
                    new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                    new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255),
                    new OleDbParameter("@BAOID",OleDbType.VarChar,80)
                };
                //参数赋值
                parameters[0].Value = tempCaseInfo["ANJUANBH"];
                parameters[1].Value = tempCaseInfo["ANJUANMC"];
                // The case's fill mode, type and status are written exactly as they were put in
                // the hashtable, unlike SaveImportCase, which converts them to integer text.
                parameters[2].Value = tempCaseInfo["TIANXIEMS"];
                parameters[3].Value = tempCaseInfo["ANJUANLX"];
                parameters[4].Value = tempCaseInfo["SHENQINGBH"];
                // The case creation date is also always the current time here.
                parameters[5].Value = DateTime.Now;
                parameters[6].Value = tempCaseInfo["ANJUANZT"];
                parameters[7].Value = tempCaseInfo["NEIBUBH"];
                parameters[8].Value = tempCaseInfo["BAOID"];

                //执行
                if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                {
                    sqlExt.RollbackTransaction(tran);
                    return -200;
                }

                //第三步保存文件
                for (int i = 0; i < filesList.Count; i++)
                {
                    strSql = "Insert Into [DZSQ_KHD_SQWJ](WENJIANMC,BIAOGEDM,WENJIANLX,ANJUANBH,CHUANGJIANLX,CHUANGJIANRQ,CUNCHULJ,WENJIANZT,PAGES,COUNTS)";
                    strSql += " Values (@WENJIANMC,@BIAOGEDM,@WENJIANLX,@ANJUANBH,@CHUANGJIANLX,@CHUANGJIANRQ,@CUNCHULJ,@WENJIANZT,@PAGES,@COUNTS)";
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@WENJIANMC",OleDbType.VarChar,255),
                        new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80),
                        new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                        new OleDbParameter("@CHUANGJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date),
                        new OleDbParameter("@CUNCHULJ",OleDbType.VarChar,255),
                        new OleDbParameter("@WENJIANZT",OleDbType.VarChar,4),
                        new OleDbParameter("@PAGES",OleDbType.Integer),
                        new OleDbParameter("@COUNTS",OleDbType.Integer)	
					};
                    //参数赋值
                    parameters[0].Value = ((Hashtable)filesList[i])["WENJIANMC"];
                    parameters[1].Value = ((Hashtable)filesList[i])["BIAOGEDM"];
                    parameters[2].Value = ((Hashtable)filesList[i])["WENJIANLX"];
                    parameters[3].Value = ((Hashtable)filesList[i])["ANJUANBH"];
                    parameters[4].Value = ((Hashtable)filesList[i])["CHUANGJIANLX"];
                    // Each file's creation date is the current time, so files imported together
                    // get nearly the same timestamp.
                    parameters[5].Value = DateTime.Now;
                    parameters[6].Value = ((Hashtable)filesList[i])["CUNCHULJ"];
                    parameters[7].Value = ((Hashtable)filesList[i])["WENJIANZT"];
                    parameters[8].Value = ((Hashtable)filesList[i])["PAGES"];
                    parameters[9].Value = ((Hashtable)filesList[i])["COUNTS"];

                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        return -300;
                    }

                }

                // The single commit covers the application, the case and all files, so a failure
                // on the last file also discards the first two rows.
                sqlExt.CommitTransaction(tran);
                return 0;
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                sqlExt.RollbackTransaction(tran);
                return -100;
            }
        }

        /// <summary>
        /// Imports a case and its files for an application already stored, in one transaction.
        /// Returns 0 after commit, -200 if the case insert fails, -300 if a file insert fails and
        /// -100 on any exception.
        /// </summary>
        public static int SaveImportCase(Hashtable tempCaseInfo, ArrayList filesList)
        {
            ExecuteSql sqlExt = new ExecuteSql(Getconfiguration.GetConnectionString());
            OleDbTransaction tran = sqlExt.CreateTransaction();
            try
            {                
                //第二步保存案卷信息
                string strSql = "Insert Into [DZSQ_KHD_AJ](ANJUANBH,ANJUANMC,TIANXIEMS,ANJUANLX,SHENQINGBH,CHUANGJIANRQ,ANJUANZT,NEIBUBH,BAOID)";
                strSql += " Values (@ANJUANBH,@ANJUANMC,@TIANXIEMS,@ANJUANLX,@SHENQINGBH,@CHUANGJIANRQ,@ANJUANZT,@NEIBUBH,@BAOID)";
                OleDbParameter[] parameters = new OleDbParameter[]{
                    new OleDbParameter("@ANJUANBH",OleDbType.Guid) ,
                    new OleDbParameter("@ANJUANMC",OleDbType.VarChar,255) ,
                    new OleDbParameter("@TIANXIEMS",OleDbType.VarChar,4) ,
                    new OleDbParameter("@ANJUANLX",OleDbType.VarChar,4) ,
                    new OleDbParameter("@SHENQINGBH",OleDbType.Guid) ,
                    new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date) ,
                    new OleDbParameter("@ANJUANZT",OleDbType.VarChar,4),
                    new OleDbParameter("@NEIBUBH",OleDbType.VarChar,255),
                    new OleDbParameter("@BAOID",OleDbType.VarChar,80)
                };
                //参数赋值
                parameters[0].Value = tempCaseInfo["ANJUANBH"];
                parameters[1].Value = tempCaseInfo["ANJUANMC"];
                // Here the enum-like values are normalised to integer text; a missing key becomes
                // "0".
                parameters[2].Value = Convert.ToInt32(tempCaseInfo["TIANXIEMS"]).ToString();
                parameters[3].Value = Convert.ToInt32(tempCaseInfo["ANJUANLX"]).ToString();
                parameters[4].Value = tempCaseInfo["SHENQINGBH"];
                // Unlike SaveImportProjectCase, the creation dates come from the hashtables rather
                // than from the current time.
                parameters[5].Value = tempCaseInfo["CHUANGJIANRQ"];
                parameters[6].Value = Convert.ToInt32(tempCaseInfo["ANJUANZT"]).ToString();
                parameters[7].Value = tempCaseInfo["NEIBUBH"];
                parameters[8].Value = tempCaseInfo["BAOID"];

                //执行
                if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                {
                    sqlExt.RollbackTransaction(tran);
                    return -200;
                }

                //第三步保存文件
                for (int i = 0; i < filesList.Count; i++)
                {
                    strSql = "Insert Into [DZSQ_KHD_SQWJ](WENJIANMC,BIAOGEDM,WENJIANLX,ANJUANBH,CHUANGJIANLX,CHUANGJIANRQ,CUNCHULJ,WENJIANZT,PAGES,COUNTS)";
                    strSql += " Values (@WENJIANMC,@BIAOGEDM,@WENJIANLX,@ANJUANBH,@CHUANGJIANLX,@CHUANGJIANRQ,@CUNCHULJ,@WENJIANZT,@PAGES,@COUNTS)";
                    parameters = new OleDbParameter[]{
                        new OleDbParameter("@WENJIANMC",OleDbType.VarChar,255),
                        new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80),
                        new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                        new OleDbParameter("@CHUANGJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date),
                        new OleDbParameter("@CUNCHULJ",OleDbType.VarChar,255),
                        new OleDbParameter("@WENJIANZT",OleDbType.VarChar,4),
                        new OleDbParameter("@PAGES",OleDbType.Integer),
                        new OleDbParameter("@COUNTS",OleDbType.Integer)	
					};
                    //参数赋值
                    parameters[0].Value = ((Hashtable)filesList[i])["WENJIANMC"];
                    parameters[1].Value = ((Hashtable)filesList[i])["BIAOGEDM"];
                    parameters[2].Value = Convert.ToInt32(((Hashtable)filesList[i])["WENJIANLX"]).ToString();
                    parameters[3].Value = ((Hashtable)filesList[i])["ANJUANBH"];
                    parameters[4].Value = Convert.ToInt32(((Hashtable)filesList[i])["CHUANGJIANLX"]).ToString();
                    parameters[5].Value = ((Hashtable)filesList[i])["CHUANGJIANRQ"];
                    parameters[6].Value = ((Hashtable)filesList[i])["CUNCHULJ"];
                    parameters[7].Value = Convert.ToInt32(((Hashtable)filesList[i])["WENJIANZT"]).ToString();
                    parameters[8].Value = ((Hashtable)filesList[i])["PAGES"];
                    parameters[9].Value = ((Hashtable)filesList[i])["COUNTS"];

                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        return -300;
                    }

                }

                sqlExt.CommitTransaction(tran);
                return 0;
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                sqlExt.RollbackTransaction(tran);
                return -100;
            }
        }

        /// <summary>
        /// 保存文件信息
        /// </summary>
        /// <param name="filesList"></param>
        /// <returns></returns>
        public static int SaveImportFile(ArrayList filesList)
        {
            // Imports files only, for cases already stored. Returns 0 after commit, -300 on the
            // first failing insert and -100 on any exception.
            ExecuteSql sqlExt = new ExecuteSql(Getconfiguration.GetConnectionString());
            OleDbTransaction tran = sqlExt.CreateTransaction();
            try
            {                
                // With an empty list no statement runs and the empty transaction is committed,
                // returning 0.
                for (int i = 0; i < filesList.Count; i++)
                {
                    string strSql = "Insert Into [DZSQ_KHD_SQWJ](WENJIANMC,BIAOGEDM,WENJIANLX,ANJUANBH,CHUANGJIANLX,CHUANGJIANRQ,CUNCHULJ,WENJIANZT,PAGES,COUNTS)";
                    strSql += " Values (@WENJIANMC,@BIAOGEDM,@WENJIANLX,@ANJUANBH,@CHUANGJIANLX,@CHUANGJIANRQ,@CUNCHULJ,@WENJIANZT,@PAGES,@COUNTS)";
                    OleDbParameter[] parameters = new OleDbParameter[]{
                        new OleDbParameter("@WENJIANMC",OleDbType.VarChar,255),
                        new OleDbParameter("@BIAOGEDM",OleDbType.VarChar,80),
                        new OleDbParameter("@WENJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@ANJUANBH",OleDbType.Guid),
                        new OleDbParameter("@CHUANGJIANLX",OleDbType.VarChar,4),
                        new OleDbParameter("@CHUANGJIANRQ",OleDbType.Date),
                        new OleDbParameter("@CUNCHULJ",OleDbType.VarChar,255),
                        new OleDbParameter("@WENJIANZT",OleDbType.VarChar,4),
                        new OleDbParameter("@PAGES",OleDbType.Integer),
                        new OleDbParameter("@COUNTS",OleDbType.Integer)	
					};
                    //参数赋值
                    parameters[0].Value = ((Hashtable)filesList[i])["WENJIANMC"];
                    parameters[1].Value = ((Hashtable)filesList[i])["BIAOGEDM"];
                    // Type, creation kind and status go through Convert.ToInt32, so each must be
                    // numeric or an enum value; anything else throws and leads to -100.
                    parameters[2].Value = Convert.ToInt32(((Hashtable)filesList[i])["WENJIANLX"]).ToString();
                    parameters[3].Value = ((Hashtable)filesList[i])["ANJUANBH"];
                    parameters[4].Value = Convert.ToInt32(((Hashtable)filesList[i])["CHUANGJIANLX"]).ToString();
                    parameters[5].Value = ((Hashtable)filesList[i])["CHUANGJIANRQ"];
                    parameters[6].Value = ((Hashtable)filesList[i])["CUNCHULJ"];
                    parameters[7].Value = Convert.ToInt32(((Hashtable)filesList[i])["WENJIANZT"]).ToString();
                    parameters[8].Value = ((Hashtable)filesList[i])["PAGES"];
                    parameters[9].Value = ((Hashtable)filesList[i])["COUNTS"];

                    //执行
                    if (-1 == sqlExt.RunTransactionSQL(strSql, parameters, tran))
                    {
                        sqlExt.RollbackTransaction(tran);
                        return -300;
                    }
                }

                sqlExt.CommitTransaction(tran);
                return 0;
            }
            catch (Exception e)
            {
                LogHelper.DataError("操作失败-----------", e);
                sqlExt.RollbackTransaction(tran);
                return -100;
            }
        }
        /// <summary>
        /// 从申请信息中取出项目对象
        /// </summary>
        /// <param name="sqxx">申请信息</param>
        /// <returns>工程信息，并初步处理路径</returns>
        public static ShenQingXX GetTPIFromSQXX(ShenQingXX sqxx)
        {
            //new工程信息
            ShenQingXX curTPI = sqxx;
            //设置new工程信息的路径
            curTPI.SqxxPath = ConstClass.Get_Store_Base_Path(sqxx.ShenQingLX) + sqxx.ShenQingBH.ToString() + "\\";
            // Returns the same instance it was given, now with SqxxPath ending in a backslash;
            // GetTCIFromAnJuan relies on that backslash when it appends the case folder.
            return curTPI;
        }

        /// <summary>
        /// 从案卷对象中取出案卷对象
        /// 初步处理文件路径
        /// </summary>
        /// <param name="aj">案卷信息</param>
        /// <returns>案卷对象</returns>
        public static AnJuan GetTCIFromAnJuan(AnJuan aj, ShenQingXX tpi)
        {
            // Returns null when tpi is null, before aj is used. Otherwise aj itself is changed and
            // returned. A NEW case gets application path + "new\"; any other type gets application
            // path + "others\" + its Guid + "\".
            if (tpi == null) return null;

            //new工程信息
            AnJuan curTCI = aj;
            //初步检查文件路径
            if (aj.ANJUANLX == EmAJLX.NEW)
                curTCI.AnJuanPath = tpi.SqxxPath + "new\\";
            else
                curTCI.AnJuanPath = tpi.SqxxPath + "others\\" + aj.ANJUANBH.ToString() + "\\";  //只有今的申请文件夹下才有案卷
                 
            // The case and application are linked both ways and the case's SHENQINGBH is
            // overwritten with the application's Guid, so a case moved under another application
            // follows it.
            curTCI.RelatedSQXX = tpi;
            tpi.RelatedAnJuan = curTCI;
            curTCI.SHENQINGBH = tpi.ShenQingBH;
            return curTCI;
        }

        /// <summary>
        /// 从案卷对象对象中提取文件列表，并添加附加属性
        /// 初步检查文件路径，对应文件对象
        /// </summary>
        /// <param name="tci">案卷对象</param>
        /// <param name="isSaved">新建还是读取已有</param>
        public static void FetchSQFileListFromTCI(AnJuan tci, bool isSaved)
        {
            //获取以前的文件信息，预设数据对象           
            ShenQingWJS sqwjs = new ShenQingWJS();
            // Reads the file rows stored for this case id; tci.AnJuanPath must already be set,
            // because it is used to build each file's XML path below.
            List<ShenQingWJ> SQFileList = sqwjs.GetSQFileList(tci.ANJUANBH);
            //对每个文件对象添加附加属性
            MoBanPZS mbpzs;
            MoBanPZ mbpz;
            foreach (ShenQingWJ sqwj in SQFileList)
            {
                //为了生成文件路径
                mbpzs = new MoBanPZS();
                // The template configuration is looked up by each file's form code BIAOGEDM and
                // provides the XSD and DTD paths.
                mbpz = mbpzs.GetMoBanPZ(sqwj.BIAOGEDM);
                //以下三个变量用于中加载
                sqwj.XSDPath = mbpz.XSDLJ;
                sqwj.DTDPath = mbpz.DTDLJ;
                // Each form's XML lives in a folder named after its code inside the case folder.
                // For AnJuanPath "P\new\" and form code F1 the path is "P\new\F1\F1.xml".
                sqwj.XmlPath = tci.AnJuanPath + sqwj.BIAOGEDM + "\\" + sqwj.BIAOGEDM + ".xml";
                // The isSaved argument sets the same flag on every loaded file, which decides
                // whether SaveProjectAndCase inserts or updates it.
                sqwj.IsSaved = isSaved;
                sqwj.RelatedAnJuan = tci;
                // Files are appended without clearing tci.Files first, so a second call for the
                // same case adds the same files again.
                tci.Files.Add(sqwj);
            }
        }


        #region 附加方法

        /// <summary>
        /// 取得通用申请号
        /// </summary>
        /// <param name="sqxx"></param>
        /// <returns></returns>
        public static string GetCommonSQH(ShenQingXX sqxx)
        {
            // Chooses the identifying number for the application type: ShenQingH for SQSQ, SQSQ_BG
            // and ZF, GuoJiSQH for PCT and PCT_BG, WeiNeiBH for WN and WN_BG. Any other type
            // returns an empty string.
            string sqh = "";
            switch (sqxx.ShenQingLX)
            {
                case EmSQLX.SQSQ:
                case EmSQLX.SQSQ_BG:
                case EmSQLX.ZF:
                    sqh = sqxx.ShenQingH;
                    break;
                case EmSQLX.PCT:
                case EmSQLX.PCT_BG:
                    sqh = sqxx.GuoJiSQH;
                    break;
                case EmSQLX.WN:
                case EmSQLX.WN_BG:
                    sqh = sqxx.WeiNeiBH;
                    break;
            }
            return sqh;
        }

        public static string GetCommonSQH_FOR_PCTGetSqh(ShenQingXX sqxx)
        {
            string sqh = "";
            switch (sqxx.ShenQingLX)
            {
                case EmSQLX.SQSQ:
                case EmSQLX.SQSQ_BG:
                case EmSQLX.ZF:
                    sqh = sqxx.ShenQingH;
                    break;
                case EmSQLX.PCT:
                case EmSQLX.PCT_BG:
                    // For PCT types the application number wins when present, and the
                    // international number is used only when it is null or empty.
                    if (!string.IsNullOrEmpty(sqxx.ShenQingH))
                        sqh = sqxx.ShenQingH;
                    else
                        sqh = sqxx.GuoJiSQH;
                    break;
                case EmSQLX.WN:
                case EmSQLX.WN_BG:
                    sqh = sqxx.WeiNeiBH;
                    break;
            }
            return sqh;
        }
        /// <summary>
        /// 创建自动填充的申请号和名称
        /// </summary>
        /// <param name="curTZS">公文信息</param>
        /// <param name="curSQXX">申请信息</param>
        /// <returns>自动填充字符串</returns>
        public static string CreateAutoString(TongZhiShu curTZS, ShenQingXX curSQXX)
        {
            // Builds a semicolon-separated list of "key:value" pairs in a fixed order: number,
            // invention name, serial number, send date, notice name and reply date. The
            // application number comes from GetCommonSQH_FOR_PCTGetSqh, and the other fields come
            // from the notice.
            string sqh =  "申请号:" + GetCommonSQH_FOR_PCTGetSqh(curSQXX)+ ";";
            string zhuanlimc = "发明名称:" + curTZS.FAMINGMC + ";";
            string fawenxlh = "发文序列号:" + curTZS.FAWENXLH + ";";
            DateTime fawenrq = curTZS.FAWENRQ;
            string fawenrqStr = "";
            // Dates on or before 1970-01-01, such as an unset default DateTime, produce the date
            // keys with empty values, so the string keeps the same keys either way.
            if (fawenrq > DateTime.Parse("1970-01-01"))
            {
                int year = fawenrq.Year;
                int month = fawenrq.Month;
                int day = fawenrq.Day;
                // Year, month and day are written as plain integers without zero padding; month 3
                // appears as "3", not "03".
                fawenrqStr = "发文日_年:" + year.ToString() + ";" + "发文日_月:" + month.ToString() + ";" + "发文日_日:" + day.ToString() + ";";
            }
            else
                fawenrqStr = "发文日_年:;发文日_月:;发文日_日:;";
            string tongzhismc = "通知书名称:" + curTZS.TONGZHISMC + ";";
            DateTime dafurq = curTZS.DAFURQ;
            string dafuriqStr = "";
            if (dafurq > DateTime.Parse("1970-01-01"))
            {
                dafuriqStr = "答复日期:" + dafurq.ToString("yyyy-MM-dd");
                int year = dafurq.Year;
                int month = dafurq.Month;
                int day = dafurq.Day;
                // The reply-date part is the last segment and ends without a semicolon, as does
                // its empty form below.
                dafuriqStr = "答复日期_年:" + year.ToString() + ";" + "答复日期_月:" + month.ToString() + ";" + "答复日期_日:" + day.ToString();
            }
            else
                dafuriqStr = "答复日期_年:;答复日期_月:;答复日期_日:";
            // The segments are joined in a fixed order; for example, an empty reply date gives a
            // string ending in "答复日期_日:".
            string autoStr = sqh + zhuanlimc + fawenxlh + fawenrqStr + tongzhismc + dafuriqStr ;
            return autoStr;
        }

        /// <summary>
        /// 创建自动填充的申请号和名称
        /// </summary>
        /// <param name="curSQXX">申请信息</param>
        /// <returns>自动填充字符串</returns>
        public static string CreateAutoString(ShenQingXX curSQXX)
        {
            // Returns only the number pair and the name pair, each ending in a semicolon; the name
            // comes from the application instead of a notice.
            string sqh =  "申请号:" + GetCommonSQH_FOR_PCTGetSqh(curSQXX)+ ";";
            string zhuanlimc = "发明名称:" + curSQXX.ZhuanLiMC + ";";
            string autoStr = sqh + zhuanlimc;
            return autoStr;
        }

        /// <summary>
        /// 检查当前类型是否已经保存了具体的申请号
        /// </summary>
        /// <param name="sqxx"></param>
        /// <returns></returns>
        public static bool CheckExistSQH(ShenQingXX sqxx)
        {
            // Returns true when the type's identifying number field is not null or empty. For PCT
            // and PCT_BG either the application number or the international number is enough.
            // Types not listed always return false.
            bool ret = false;
            switch (sqxx.ShenQingLX)
            {
                case EmSQLX.ZF:
                case EmSQLX.SQSQ:
                case EmSQLX.SQSQ_BG:
                    if (!string.IsNullOrEmpty(sqxx.ShenQingH))
                        ret = true;
                    break;
                case EmSQLX.PCT_BG:
                case EmSQLX.PCT:
                    if (!string.IsNullOrEmpty(sqxx.ShenQingH) || !string.IsNullOrEmpty(sqxx.GuoJiSQH))
                        ret = true;
                    break;
                case EmSQLX.WN:
                case EmSQLX.WN_BG:
                    if (!string.IsNullOrEmpty(sqxx.WeiNeiBH))
                        ret = true;
                    break;
            }
            return ret;
        }
        #endregion
    }
}
