/*
 * Builds entity objects from the Model namespace out of one row of an IDataRecord, with one static
 * method per entity type. Each method copies columns into properties, either inline behind a
 * DBNull check or through the private Set*Value helpers at the end of the class. Every helper, and
 * several inline reads, first looks the column up under its bare name. If the reader throws
 * IndexOutOfRangeException for that name, it retries with preString prepended, so one method can
 * read both plain queries and joins whose columns carry a prefix. Through a helper, a NULL becomes
 * a fixed default (Guid.Empty, 0, the 1970-01-01 date, or an empty or null string); an inline
 * DBNull check instead leaves the property as the new object initialised it.
 */
using System;
using System.Data;
using Model;


namespace DAL
{
    /// <summary>
    /// 功能描述： 用于对象的创建
    /// </summary>
    public class Popuplate
    {
        #region 实体对象生成

        /// <summary>
        /// 生成 通知书实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 通知书实体</returns>
        public static TongZhiShu PopuplateTongZhiShu(IDataRecord dr, string preString)
        {
            // Most columns go through the helpers, so each one may come under its bare or its
            // preString-prefixed name. With a helper, NULL becomes Guid.Empty for SHENQINGBH, 0
            // for XIAZAICS and 1970-01-01 for the three date columns.
            TongZhiShu tzs = new TongZhiShu();
            tzs.TONGZHISBH = SetStringValue("TONGZHISBH", preString, dr);
            tzs.TONGZHISDM = SetStringValue("TONGZHISDM", preString, dr);
            tzs.FAMINGMC = SetStringValue("FAMINGMC", preString, dr);
            tzs.FAWENXLH = SetStringValue("FAWENXLH", preString, dr);
            tzs.TONGZHISMC = SetStringValue("TONGZHISMC", preString, dr);
            tzs.SHENQINGBH = SetGuidValue("SHENQINGBH", preString, dr);
            tzs.FAWENRQ = SetDatetimeValue("FAWENRQ", preString, dr);
            tzs.DAFURQ = SetDatetimeValue("DAFURQ", preString, dr);
            tzs.QIANMINGXX = SetStringValue("QIANMINGXX", preString, dr);
            tzs.ZHUCEDM = SetStringValue("ZHUCEDM", preString, dr);
            tzs.XIAZAIRQ = SetDatetimeValue("XIAZAIRQ", preString, dr);
            tzs.XIAZAICS = SetIntValue("XIAZAICS", preString, dr);
            // These seven columns are optional: the empty catch swallows any exception, for
            // example neither name existing or an unparsable date. The assignments run in order,
            // so if ShouCiNFND is missing, GongBuH, GongBuR and JinRuSSR are already set, while
            // ShouCiNFND, WaiGuanFLH, ShouQuanGGH and ShouQuanGGR keep their initial values.
            try
            {
                tzs.GongBuH = SetStringValue("GongBuH", preString, dr);
                tzs.GongBuR = SetDatetimeValue("GongBuR", preString, dr);
                tzs.JinRuSSR = SetDatetimeValue("JinRuSSR", preString, dr);
                tzs.ShouCiNFND = SetStringValue("ShouCiNFND", preString, dr);
                tzs.WaiGuanFLH = SetStringValue("WaiGuanFLH", preString, dr);
                tzs.ShouQuanGGH = SetStringValue("ShouQuanGGH", preString, dr);
                tzs.ShouQuanGGR = SetDatetimeValue("ShouQuanGGR", preString, dr);
            }
            catch { }
            try
            {
                // ZHUANGTAI is read inline because it needs a cast to EmTZSZT. The integer is cast
                // without checking that the enum defines it, and only IndexOutOfRangeException
                // leads to the prefixed retry; a conversion error propagates.
                if (dr["ZHUANGTAI"] != DBNull.Value)
                    tzs.ZHUANGTAI = (EmTZSZT)Convert.ToInt32(dr["ZHUANGTAI"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                //只有通知书审查的情况下，ZHUANGTAI不需要前缀
                if (dr[preString + "ZHUANGTAI"] != DBNull.Value)
                    tzs.ZHUANGTAI = (EmTZSZT)Convert.ToInt32(dr[preString + "ZHUANGTAI"]);
            }

            // SHIFOUSC has no prefixed retry, so the record must expose it under its bare name or
            // the indexer's exception leaves this method.
            if (dr["SHIFOUSC"] != DBNull.Value)
                tzs.SHIFOUSC = (EmSFSC)Convert.ToInt32(dr["SHIFOUSC"]);
            // NEIBUBH is read last and through the helper, so a NULL yields an empty or null
            // string rather than leaving the property untouched.
            tzs.NEIBUBH = SetStringValue("NEIBUBH", preString, dr);

            return tzs;
        }

        /// <summary>
        /// 生成 带有申请号的通知书实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 通知书实体</returns>
        public static TongZhiShu PopuplateTongZhiShuAndSqNo(IDataRecord dr, string preString)
        {
            // Only TONGZHISBH, SHENQINGBH and ZHUANGTAI fall back to the prefixed name here. Every
            // other column, including ShenQingH and DaoChuZT, must exist under its bare name. A
            // NULL leaves the property at its initial value instead of a helper default.
            TongZhiShu tzs = new TongZhiShu();
            try
            {
                // Convert.ToString turns a NULL TONGZHISBH into an empty string, so on either name
                // this property ends up a string, never null.
                tzs.TONGZHISBH = Convert.ToString(dr["TONGZHISBH"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                tzs.TONGZHISBH = Convert.ToString(dr[preString + "TONGZHISBH"]);
            }

            // PopuplateTongZhiShu never sets ShenQingH; this method fills it from the bare
            // SHENQINGH column.
            if (dr["SHENQINGH"] != DBNull.Value)
                tzs.ShenQingH = Convert.ToString(dr["SHENQINGH"]);
            if (dr["TONGZHISDM"] != DBNull.Value)
                tzs.TONGZHISDM = Convert.ToString(dr["TONGZHISDM"]);
            if (dr["FAMINGMC"] != DBNull.Value)
                tzs.FAMINGMC = Convert.ToString(dr["FAMINGMC"]);
            if (dr["FAWENXLH"] != DBNull.Value)
                tzs.FAWENXLH = Convert.ToString(dr["FAWENXLH"]);
            if (dr["TONGZHISMC"] != DBNull.Value)
                tzs.TONGZHISMC = Convert.ToString(dr["TONGZHISMC"]);

            try
            {
                // The Guid constructor parses the column's text; text not in a Guid format throws
                // FormatException, which this catch does not handle.
                if (dr["SHENQINGBH"] != DBNull.Value)
                    tzs.SHENQINGBH = new Guid(Convert.ToString(dr["SHENQINGBH"]));
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "SHENQINGBH"] != DBNull.Value)
                    tzs.SHENQINGBH = new Guid(Convert.ToString(dr[preString + "SHENQINGBH"]));
            }


            // Unlike SetDatetimeValue, a NULL date here leaves FAWENRQ at its initial value rather
            // than 1970-01-01; the same holds for DAFURQ and XIAZAIRQ below.
            if (dr["FAWENRQ"] != DBNull.Value)
                tzs.FAWENRQ = Convert.ToDateTime(dr["FAWENRQ"]);
            if (dr["DAFURQ"] != DBNull.Value)
                tzs.DAFURQ = Convert.ToDateTime(dr["DAFURQ"]);
            if (dr["QIANMINGXX"] != DBNull.Value)
                tzs.QIANMINGXX = Convert.ToString(dr["QIANMINGXX"]);
            if (dr["ZHUCEDM"] != DBNull.Value)
                tzs.ZHUCEDM = Convert.ToString(dr["ZHUCEDM"]);
            if (dr["XIAZAIRQ"] != DBNull.Value)
                tzs.XIAZAIRQ = Convert.ToDateTime(dr["XIAZAIRQ"]);
            // A NULL XIAZAICS leaves the property at its initial value, whereas
            // PopuplateTongZhiShu would set 0 through SetIntValue.
            if (dr["XIAZAICS"] != DBNull.Value)
                tzs.XIAZAICS = Convert.ToInt32(dr["XIAZAICS"]);
            try
            {
                if (dr["ZHUANGTAI"] != DBNull.Value)
                    tzs.ZHUANGTAI = (EmTZSZT)Convert.ToInt32(dr["ZHUANGTAI"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "ZHUANGTAI"] != DBNull.Value)
                    tzs.ZHUANGTAI = (EmTZSZT)Convert.ToInt32(dr[preString + "ZHUANGTAI"]);
            }

            if (dr["SHIFOUSC"] != DBNull.Value)
                tzs.SHIFOUSC = (EmSFSC)Convert.ToInt32(dr["SHIFOUSC"]);
            if (dr["NEIBUBH"] != DBNull.Value)
                tzs.NEIBUBH = Convert.ToString(dr["NEIBUBH"]);
            // Columns from GongBuH on are not wrapped as they are in PopuplateTongZhiShu, so a
            // record without any of them throws here instead of being tolerated.
            if (dr["GongBuH"] != DBNull.Value)
                tzs.GongBuH = Convert.ToString(dr["GongBuH"]);
            if (dr["GongBuR"] != DBNull.Value)
                tzs.GongBuR = Convert.ToDateTime(dr["GongBuR"]);
            if (dr["JinRuSSR"] != DBNull.Value)
                tzs.JinRuSSR = Convert.ToDateTime(dr["JinRuSSR"]);
            if (dr["ShouCiNFND"] != DBNull.Value)
                tzs.ShouCiNFND = Convert.ToString(dr["ShouCiNFND"]);
            if (dr["WaiGuanFLH"] != DBNull.Value)
                tzs.WaiGuanFLH = Convert.ToString(dr["WaiGuanFLH"]);
            if (dr["ShouQuanGGH"] != DBNull.Value)
                tzs.ShouQuanGGH = Convert.ToString(dr["ShouQuanGGH"]);
            if (dr["ShouQuanGGR"] != DBNull.Value)
                tzs.ShouQuanGGR = Convert.ToDateTime(dr["ShouQuanGGR"]);
            // DaoChuZT is filled only by this method, and its column must be present under its
            // bare name.
            if (dr["DaoChuZT"] != DBNull.Value)
                tzs.DaoChuZT = Convert.ToString(dr["DaoChuZT"]);

            return tzs;
        }
        #region 生成 申请信实体
        /// <summary>
        /// 生成 申请信实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 申请信实体</returns>
        public static ShenQingXX PopuplateShenQingXX(IDataRecord dr, string preString)
        {
            // The properties use mixed case (ShenQingBH) while the helpers take the upper-case
            // column name (SHENQINGBH).
            ShenQingXX sqxx = new ShenQingXX();
            sqxx.ShenQingBH = SetGuidValue("SHENQINGBH", preString, dr);
            // SHENQINGLX is read only under its bare name and cast to EmSQLX without a range
            // check.
            if (dr["SHENQINGLX"] != DBNull.Value)
                sqxx.ShenQingLX = (EmSQLX)Convert.ToInt32(dr["SHENQINGLX"]);
            sqxx.ZhuanLiMC = SetStringValue("ZHUANLIMC", preString, dr);
            sqxx.ShenQingH = SetStringValue("SHENQINGH", preString, dr);
            sqxx.ZhuanLiH = SetStringValue("ZHUANLIH", preString, dr);
            sqxx.WeiNeiBH = SetStringValue("WEINEIBH", preString, dr);
            sqxx.GuoJiSQH = SetStringValue("GUOJISQH", preString, dr);
            sqxx.ShenQingR = SetDatetimeValue("SHENQINGR", preString, dr);
            sqxx.ChuangJianRQ = SetDatetimeValue("CHUANGJIANRQ", preString, dr);

            // The record's ZHUANGTAI column feeds SQXXZT, cast to EmSQXXZT, with the same
            // bare-then-prefixed retry as the notice methods.
            try
            {
                if (dr["ZHUANGTAI"] != DBNull.Value)
                    sqxx.SQXXZT = (EmSQXXZT)Convert.ToInt32(dr["ZHUANGTAI"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "ZHUANGTAI"] != DBNull.Value)
                    sqxx.SQXXZT = (EmSQXXZT)Convert.ToInt32(dr[preString + "ZHUANGTAI"]);
            }
            // BEIZHU comes last through the helper; a NULL gives an empty string on the bare name
            // and null on the prefixed one.
            sqxx.BeiZhu = SetStringValue("BEIZHU", preString, dr);

            return sqxx;
        }
        #endregion
        #region 生成 申请文件实体
        /// <summary>
        /// 生成 申请文件实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 申请文件实体</returns>
        public static ShenQingWJ PopuplateSQWJ(IDataRecord dr, string preString)
        {
            ShenQingWJ sqwj = new ShenQingWJ();
            // WENJIANBH goes through SetLongValue, and COUNTS and PAGES through SetIntValue, so a
            // NULL in any of them becomes 0 and cannot be told apart from a stored 0.
            sqwj.WENJIANBH = SetLongValue("WENJIANBH", preString, dr);
            sqwj.WENJIANMC = SetStringValue("WENJIANMC", preString, dr);
            sqwj.BIAOGEDM = SetStringValue("BIAOGEDM", preString, dr);
            // The enum columns WENJIANLX, CHUANGJIANLX and WENJIANZT are read only under their
            // bare names, so a join that prefixes them throws here.
            if (dr["WENJIANLX"] != DBNull.Value)
                sqwj.WENJIANLX = (EmWJLX)Convert.ToInt32(dr["WENJIANLX"]);
            sqwj.ANJUANBH = SetGuidValue("ANJUANBH", preString, dr);
            if (dr["CHUANGJIANLX"] != DBNull.Value)
                sqwj.CHUANGJIANLX = (EmCJLX)Convert.ToInt32(dr["CHUANGJIANLX"]);
            sqwj.CHUANGJIANRQ = SetDatetimeValue("CHUANGJIANRQ", preString, dr);
            sqwj.CUNCHULJ = SetStringValue("CUNCHULJ", preString, dr);
            if (dr["WENJIANZT"] != DBNull.Value)
                sqwj.WENJIANZT = (EmWJZT)Convert.ToInt32(dr["WENJIANZT"]);
            sqwj.BEIZHU = SetStringValue("BEIZHU", preString, dr);
            sqwj.COUNTS = SetIntValue("COUNTS", preString, dr);
            sqwj.PAGES = SetIntValue("PAGES", preString, dr);

            return sqwj;
        }
        #endregion
        #region 生成 案卷实体
        /// <summary>
        /// 生成 案卷实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 案卷实体</returns>
        public static AnJuan PopuplateAnJuan(IDataRecord dr, string preString)
        {
            // The guid and date columns use helper defaults on NULL: Guid.Empty for ANJUANBH and
            // SHENQINGBH, and 1970-01-01 for CHUANGJIANRQ, QIANMINGRQ and FASONGRQ.
            AnJuan aj = new AnJuan();
            aj.ANJUANBH = SetGuidValue("ANJUANBH", preString, dr);
            aj.ANJUANH = SetStringValue("ANJUANH", preString, dr);
            aj.ANJUANMC = SetStringValue("ANJUANMC", preString, dr);
            // TIANXIEMS, ANJUANLX and ANJUANZT have no prefixed retry and are cast to their enums
            // without range checks.
            if (dr["TIANXIEMS"] != DBNull.Value)
                aj.TIANXIEMS = (EmTXMS)Convert.ToInt32(dr["TIANXIEMS"]);
            if (dr["ANJUANLX"] != DBNull.Value)
                aj.ANJUANLX = (EmAJLX)Convert.ToInt32(dr["ANJUANLX"]);
            aj.SHENQINGBH = SetGuidValue("SHENQINGBH", preString, dr);
            aj.CHUANGJIANRQ = SetDatetimeValue("CHUANGJIANRQ", preString, dr);
            aj.ZHUCEDM = SetStringValue("ZHUCEDM", preString, dr);
            if (dr["ANJUANZT"] != DBNull.Value)
                aj.ANJUANZT = (EmAJZT)Convert.ToInt32(dr["ANJUANZT"]);
            aj.QIANMINGRQ = SetDatetimeValue("QIANMINGRQ", preString, dr);
            aj.ANJUANBBH = SetStringValue("ANJUANBBH", preString, dr);
            aj.ANJUANBLJ = SetStringValue("ANJUANBLJ", preString, dr);
            aj.QIANMCN = SetStringValue("QIANMCN", preString, dr);
            aj.BEIZHU = SetStringValue("BEIZHU", preString, dr);

            // NEIBUBH, FASONGRQ and BAOID follow the same helper path, so each accepts either
            // name.
            aj.NEIBUBH = SetStringValue("NEIBUBH", preString, dr);
            aj.FASONGRQ = SetDatetimeValue("FASONGRQ", preString, dr);
            aj.BAOID = SetStringValue("BAOID", preString, dr);
            return aj;

        }
        #endregion
        #region 生成 文件附件实体
        /// <summary>
        /// 生成 文件附件实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 文件附件实体</returns>
        public static WenJianFJ PopuplateWenJianFJ(IDataRecord dr, string preString)
        {
            // Most columns here are read inline with the same bare-then-prefixed retry that the
            // helpers use. A NULL leaves the property at its initial value.
            WenJianFJ wjfj = new WenJianFJ();
            try
            {
                // FUJIANBH has no DBNull check: Convert.ToInt64 throws InvalidCastException on
                // DBNull, so this column must be non-NULL under whichever name matches.
                wjfj.FUJIANBH = Convert.ToInt64(dr["FUJIANBH"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                wjfj.FUJIANBH = Convert.ToInt64(dr[preString+"FUJIANBH"]);
            }

            try
            {
                if (dr["WENJIANLX"] != DBNull.Value)
                    wjfj.WENJIANLX = (EmFJWJLX)Convert.ToInt32(dr["WENJIANLX"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "WENJIANLX"] != DBNull.Value)
                    wjfj.WENJIANLX = (EmFJWJLX)Convert.ToInt32(dr[preString + "WENJIANLX"]);
            }
            // FUJIANLX, FUJIANMC and FUJIANDX have no prefixed retry and must exist under their
            // bare names.
            if (dr["FUJIANLX"] != DBNull.Value)
                wjfj.FUJIANLX = (EmFJLX)Convert.ToInt32(dr["FUJIANLX"]);
            if (dr["FUJIANMC"] != DBNull.Value)
                wjfj.FUJIANMC = Convert.ToString(dr["FUJIANMC"]);
            if (dr["FUJIANDX"] != DBNull.Value)
                wjfj.FUJIANDX = Convert.ToInt64(dr["FUJIANDX"]);
            try
            {
                if (dr["WENJIANBH"] != DBNull.Value)
                    wjfj.WENJIANBH = Convert.ToInt64(dr["WENJIANBH"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "WENJIANBH"] != DBNull.Value)
                    wjfj.WENJIANBH = Convert.ToInt64(dr[preString + "WENJIANBH"]);
            }

            try
            {
                if (dr["TONGZHISBH"] != DBNull.Value)
                    wjfj.TONGZHISBH = Convert.ToString(dr["TONGZHISBH"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "TONGZHISBH"] != DBNull.Value)
                    wjfj.TONGZHISBH = Convert.ToString(dr[preString + "TONGZHISBH"]);
            }
            // CHUANGJIANRQ keeps its initial value on NULL here, not the 1970-01-01 that
            // SetDatetimeValue would give.
            try
            {
                if (dr["CHUANGJIANRQ"] != DBNull.Value)
                    wjfj.CHUANGJIANRQ = Convert.ToDateTime(dr["CHUANGJIANRQ"]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[preString + "CHUANGJIANRQ"] != DBNull.Value)
                    wjfj.CHUANGJIANRQ = Convert.ToDateTime(dr[preString + "CHUANGJIANRQ"]);
            }

            return wjfj;
        }
        #endregion
        #region 生成 模板配置实体
        /// <summary>
        /// 生成 模板配置实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 模板配置实体</returns>
        public static MoBanPZ PopuplateMoBanPZ(IDataRecord dr, string preString)
        {
            // Every column is read only under the name written here, with no prefixed retry.
            MoBanPZ mbpz = new MoBanPZ();
            // MoBanBH has no DBNull check, so a NULL key throws InvalidCastException from
            // Convert.ToInt64.
            mbpz.MoBanBH = Convert.ToInt64(dr["MoBanBH"]);
            if (dr["biaogedm"] != DBNull.Value)
            {
                mbpz.BiaoGeDM = Convert.ToString(dr["biaogedm"]);
            }
            if (dr["biaogemc"] != DBNull.Value)
            {
                mbpz.BiaoGeMC = Convert.ToString(dr["biaogemc"]);
            }
            if (dr["cunchulj"] != DBNull.Value)
            {
                mbpz.CunChuLJ = Convert.ToString(dr["cunchulj"]);
            }
            if (dr["DTD"] != DBNull.Value)
            {
                mbpz.DTD = Convert.ToString(dr["DTD"]);
            }
            if (dr["SCHEMA"] != DBNull.Value)
            {
                mbpz.Schema = Convert.ToString(dr["SCHEMA"]);
            }
            if (dr["shenqinglx"] != DBNull.Value)
            {
                // shenqinglx is cast to the same EmSQLX enum that PopuplateShenQingXX uses for
                // ShenQingLX.
                mbpz.ShenQingLX = (EmSQLX)Convert.ToInt32(dr["shenqinglx"]);
            }
            if (dr["wenjianlx"] != DBNull.Value)
            {
                // wenjianlx is cast to EmWJLX, the enum PopuplateSQWJ uses for WENJIANLX.
                mbpz.WenJianLX = (EmWJLX)Convert.ToInt32(dr["wenjianlx"]);
            }
            if (dr["banben"] != DBNull.Value)
            {
                mbpz.BanBen = Convert.ToString(dr["banben"]);
            }
            if (dr["shifouzx"] != DBNull.Value)
            {
                // shifouzx is kept as text; it is not converted to a number or an enum.
                mbpz.ShiFouZX = Convert.ToString(dr["shifouzx"]);
            }
            return mbpz;
        }
        #endregion
        #region 生成 代理人实体
        /// <summary>
        /// 生成 代理人实体
        /// </summary>
        /// <param name="dr">读取记录集实体</param>
        /// <param name="preString">前缀</param>
        /// <returns>返回 代理人实体</returns>
        public static clsDelegatePerson PopuplatedP(IDataRecord dr, string preString)
        {
            clsDelegatePerson person = new clsDelegatePerson();
            // DAILIRBH must be non-NULL. Convert.ToInt32 throws on DBNull, and throws
            // OverflowException for a value beyond the int range, such as a bigint of 3000000000.
            person.DAILIRBH = Convert.ToInt32(dr["DAILIRBH"]);

            if (dr["DAILIJGDM"] != DBNull.Value)
            {
                person.DAILIJGDM = Convert.ToString(dr["DAILIJGDM"]);
            }
            if (dr["DIANHUA"] != DBNull.Value)
            {
                person.DIANHUA = Convert.ToString(dr["DIANHUA"]);
            }
            if (dr["GONGZUOZH"] != DBNull.Value)
            {
                person.GONGZUOZH = Convert.ToString(dr["GONGZUOZH"]);
            }
            if (dr["XINGMING"] != DBNull.Value)
            {
                person.XINGMING = Convert.ToString(dr["XINGMING"]);
            }
            return person;
        }
        #endregion
        #endregion

        #region Helper

        /// <summary>
        /// 设置 Guid 值
        /// </summary>
        /// <param name="strField">属性名  (属性名与数据库字段对应)</param>
        /// <param name="preString">前缀  </param>
        /// <param name="dr">读取记录集实体</param>
        /// <returns>返回 Guid值</returns>
        private static Guid SetGuidValue(string strField, string preString, IDataRecord dr)
        {
            // fieldName is built first but used only when the bare name is not found.
            string fieldName = preString + strField;
            try
            {
                // The bare name is tried first, so if a record carries both columns, the bare one
                // wins. For example, strField "ANJUANBH" with preString "A_" reads ANJUANBH if it
                // exists, otherwise A_ANJUANBH.
                if (dr[strField] != DBNull.Value)
                    return new Guid(Convert.ToString(dr[strField]));
                return Guid.Empty;
            }
            catch (System.IndexOutOfRangeException ie)
            {
                // If the prefixed name is also missing, the indexer's exception leaves the catch
                // and reaches the caller. A prefixed NULL falls through to the Guid.Empty return
                // below.
                if (dr[fieldName] != DBNull.Value)
                    return new Guid(Convert.ToString(dr[fieldName]));
            }
            return Guid.Empty;
        }
        /// <summary>
        /// 设置 String 值
        /// </summary>
        /// <param name="strField">属性名  (属性名与数据库字段对应)</param>
        /// <param name="preString">前缀  </param>
        /// <param name="dr">读取记录集实体</param>
        /// <returns>返回 string值</returns>
        private static String SetStringValue(string strField, string preString, IDataRecord dr)
        {
            string fieldName = preString + strField;
            try
            {
                // The bare path has no DBNull check, and Convert.ToString turns DBNull into an
                // empty string. A NULL under the prefixed name returns null instead, so callers
                // see "" or null for the same NULL depending on which name matched.
                return Convert.ToString(dr[strField]);
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[fieldName] != DBNull.Value)
                    return Convert.ToString(dr[fieldName]);
            }
            return null;
        }
        /// <summary>
        /// 设置 DateTime 值
        /// </summary>
        /// <param name="strField">属性名  (属性名与数据库字段对应)</param>
        /// <param name="preString">前缀  </param>
        /// <param name="dr">读取记录集实体</param>
        /// <returns>返回 DateTime值</returns>
        private static DateTime SetDatetimeValue(string strField, string preString, IDataRecord dr)
        {
            string fieldName = preString + strField;
            try
            {
                // DateTime cannot hold null, so a NULL is returned as the fixed date 1970-01-01,
                // parsed from text by Convert.ToDateTime under the current culture.
                if (dr[strField] != DBNull.Value)
                    return Convert.ToDateTime(dr[strField]);
                else
                    return Convert.ToDateTime("1970-01-01");
            }
            catch (System.IndexOutOfRangeException ie)
            {
                // Unlike the other helpers, the prefixed path returns the same 1970-01-01 value
                // itself rather than falling out of the catch. A missing prefixed column still
                // throws to the caller.
                if (dr[fieldName] != DBNull.Value)
                    return Convert.ToDateTime(dr[fieldName]);
                else
                    return Convert.ToDateTime("1970-01-01");
            }
        }
        /// <summary>
        /// 设置 Long 值
        /// </summary>
        /// <param name="strField">属性名  (属性名与数据库字段对应)</param>
        /// <param name="preString">前缀  </param>
        /// <param name="dr">读取记录集实体</param>
        /// <returns>返回 Long值</returns>
        private static Int64 SetLongValue(string strField, string preString, IDataRecord dr)
        {
            string fieldName = preString + strField;
            try
            {
                // Convert.ToInt64 accepts any convertible numeric value and rounds fractions to
                // even: a decimal 12.5 becomes 12. A NULL gives 0, the same as a stored 0.
                if (dr[strField] != DBNull.Value)
                    return Convert.ToInt64(dr[strField]);
                return 0;
            }
            catch (System.IndexOutOfRangeException ie)
            {
                if (dr[fieldName] != DBNull.Value)
                    return Convert.ToInt64(dr[fieldName]);
            }
            return 0;
        }
        /// <summary>
        /// 设置 Int 值
        /// </summary>
        /// <param name="strField">属性名  (属性名与数据库字段对应)</param>
        /// <param name="preString">前缀  </param>
        /// <param name="dr">读取记录集实体</param>
        /// <returns>返回 int值</returns>
        private static int SetIntValue(string strField, string preString, IDataRecord dr)
        {
            string fieldName = preString + strField;
            try
            {
                // Convert.ToInt32 throws OverflowException for values outside the int range: a
                // stored 3000000000 fails here instead of being truncated.
                if (dr[strField] != DBNull.Value)
                    return Convert.ToInt32(dr[strField]);
                return 0;
            }
            catch (System.IndexOutOfRangeException ie)
            {
                // A prefixed NULL falls through to the 0 returned below, matching the bare path's
                // result.
                if (dr[fieldName] != DBNull.Value)
                    return Convert.ToInt32(dr[fieldName]);
            }
            return 0;
        }
        #endregion

    }
}
