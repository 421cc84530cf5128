/*
 * Stores binary data, read from a file or passed in as bytes, as new rows of the T_ShengPiZi
 * table, and writes one stored value back out to a file. Both getBlob overloads first call
 * NewCode, which queries the table through RunSql until it draws a code no row holds. They then
 * build an OleDb parameter array and hand the insert to ExecuteSql. The returned code is the key
 * that setBlob later takes to find the stored bytes. ExecuteSql, RunSql and setBlob each open and
 * close their own connection from Getconfiguration, so no connection is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using BLL;
using DAL;


namespace TALSALIA.COMMON
{
    public class ClBlob
    {
        /// <summary>
        /// name is a file path, Flag fills CHANGYONGBZ and Type fills FENLEIDM, while the generated
        /// code goes to ZIFUGSDM.
        /// </summary>
        public string getBlob(string name, string Flag, string Type)
        {
            string Rejian;
            // The code is the first 5 hex characters of a new GUID, e.g. "3f2a9", sized to fit the
            // VarChar(5) ZIFUGSDM column, and held by no other row.
            Rejian = NewCode();

            string path = name;
            // When the path does not exist, no row is inserted, but Rejian still holds a fresh
            // code and is returned to the caller.
            if (File.Exists(path) == true)
            {
                //创建此图片对应的文件流对象 
                FileStream fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read);

                //声明Byte类型数组，用于接收图片 
                byte[] MyData = new byte[fs.Length];

                //读取图片到byte数组
                fs.Read(MyData, 0, Convert.ToInt32(fs.Length));

                //关闭此文件
                fs.Close();

                // OLE DB binds parameters by position, not by name, so the order of this array
                // must match the order of the placeholders in the values list below. The sizes cap
                // each text column, e.g. 5 characters for the code.
                OleDbParameter[] parameters = new OleDbParameter[]
                { 
                    new OleDbParameter("@ID", OleDbType.Guid),
                    new OleDbParameter("@ZIFUGSDM", OleDbType.VarChar,5),
                    new OleDbParameter("@ZIFUGSMC", OleDbType.Binary),
                    new OleDbParameter("@FENLEIDM", OleDbType.VarChar,4),
                    new OleDbParameter("@CHANGYONGBZ", OleDbType.VarChar,1),
                    new OleDbParameter("@REJIAN", OleDbType.VarChar,20),
                    new OleDbParameter("@CHUANGJIANSJ", OleDbType.Date),
                    new OleDbParameter("@BEIZHU", OleDbType.VarChar,255),
                    new OleDbParameter("@WJTYPE", OleDbType.VarChar,4),
                
                };
                FileInfo file = new FileInfo(path);
                // Extension keeps its leading dot, e.g. "C:\img\a.jpg" gives ".jpg", and that same
                // text is written to both BEIZHU and WJTYPE.
                string extension = file.Extension;
                parameters[0].Value = Guid.NewGuid();
                parameters[1].Value = Rejian;
                parameters[2].Value = MyData;
                parameters[3].Value = Type;//FENLEIDM区分类别
                parameters[4].Value = Flag;//常用标志N非常用/Y常用
                // REJIAN gets the fixed text "HotKey", not the generated code.
                parameters[5].Value = "HotKey";
                parameters[6].Value = DateTime.Now;
                parameters[7].Value = extension;
                parameters[8].Value = extension;

                string strsql = "insert into [T_ShengPiZi]" +
                    "(ID,ZIFUGSDM,ZIFUGSMC,FENLEIDM,CHANGYONGBZ,REJIAN,CHUANGJIANSJ,BEIZHU,WJTYPE)" +
                    "values(@ID,@ZIFUGSDM,@ZIFUGSMC,@FENLEIDM,@CHANGYONGBZ,@REJIAN,@CHUANGJIANSJ,@BEIZHU,@WJTYPE)";
                ExecuteSql(strsql, parameters);
            }
            return Rejian;
        }
        /// <summary>
        /// A new 5-character code, drawn again while a row of T_ShengPiZi already holds it.
        /// </summary>
        private string NewCode()
        {
            string code;
            // Each pass sends RunSql a new parameter object, because an OleDbParameter can sit in
            // only one command's parameter collection at a time.
            do
                code = Guid.NewGuid().ToString().Substring(0, 5);
            while (RunSql("select ID from [T_ShengPiZi] where ZIFUGSDM=@ZIFUGSDM", "T_ShengPiZi", new IDataParameter[] { new OleDbParameter("@ZIFUGSDM", code) }).Tables[0].Rows.Count > 0);
            return code;
        }
        private byte[] jpgdata = null;
        private Stream sr = null;
        /// <summary>
        /// This runs the same insert as the file overload, but for bytes already in memory. i goes
        /// to FENLEIDM, CHANGYONGBZ is always "N", BEIZHU gets a fixed text, and WJTYPE is not in
        /// the column list.
        /// </summary>
        public string getBlob(byte[] Data, int i)
        {
            string Rejian = NewCode();
            byte[] MyData = Data;
            OleDbParameter[] parameters = new OleDbParameter[]
            { 
                    new OleDbParameter("@ID", OleDbType.Guid),
                    new OleDbParameter("@ZIFUGSDM", OleDbType.VarChar,5),
                    new OleDbParameter("@ZIFUGSMC", OleDbType.Binary),
                    new OleDbParameter("@FENLEIDM", OleDbType.VarChar,4),
                    new OleDbParameter("@CHANGYONGBZ", OleDbType.VarChar,1),
                    new OleDbParameter("@REJIAN", OleDbType.VarChar,20),
                    new OleDbParameter("@CHUANGJIANSJ", OleDbType.Date),
                    new OleDbParameter("@BEIZHU", OleDbType.VarChar,255),
                
            };

            parameters[0].Value = Guid.NewGuid();
            parameters[1].Value = Rejian;
            parameters[2].Value = MyData;
            parameters[3].Value = i;//FENLEIDM区分类别
            parameters[4].Value ="N" ;//常用标志N非常用/Y常用
            parameters[5].Value = "HotKey";
            parameters[6].Value = DateTime.Now;
            parameters[7].Value = "备注";

            string strsql = "insert into [T_ShengPiZi]" +
                "(ID,ZIFUGSDM,ZIFUGSMC,FENLEIDM,CHANGYONGBZ,REJIAN,CHUANGJIANSJ,BEIZHU)" +
                "values(@ID,@ZIFUGSDM,@ZIFUGSMC,@FENLEIDM,@CHANGYONGBZ,@REJIAN,@CHUANGJIANSJ,@BEIZHU)";
            ExecuteSql(strsql, parameters);
            return Rejian;

        }
        //实现了image类型数据的存取 
        public void setBlob(string dm)
        {
            // Looks up the stored bytes for code dm and writes them to a fixed file path.
            // FileMode.Create below replaces any file already at that path.
            OleDbConnection conn = new OleDbConnection(Getconfiguration.GetConnectionString());
            conn.Open();
            string strSql = "select doc from test where id='1'";
            OleDbCommand cmd = new OleDbCommand(strSql, conn);
            cmd.CommandText = "select top 1 ZIFUGSMC from T_ShengPiZi where ZIFUGSDM=@ZIFUGSDM";
            // A null dm is sent as an empty string, so the query looks for an empty code instead
            // of passing a null parameter value.
            cmd.Parameters.AddWithValue("@ZIFUGSDM", dm ?? string.Empty);
            Object obj = cmd.ExecuteScalar();
            conn.Close();
            // If no row matches, or the column is not binary, img is null and the Write call below
            // throws after the file has already been created.
            byte[] img = obj as byte[];
            string path = @"C:\Documents and Settings\user\桌面\index1.jpg";
            FileStream stream = new FileStream(path, FileMode.Create);
            stream.Write(img, 0, img.Length);
            stream.Close();
            stream.Dispose();
        }

        //执行数据
        /// <summary> 
        /// 执行带参数的SQL语句 
        /// </summary> 
        /// <param name="strSql">SQL语句</param> 
        /// <param name="parameters">参数</param> 
        public void ExecuteSql(String strSql, OleDbParameter[] parameters)
        {
            OleDbConnection conn = new OleDbConnection(Getconfiguration.GetConnectionString());
            int iRows = -1;
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(strSql, conn);
            try
            {
                foreach (OleDbParameter parm in parameters)
                    cmd.Parameters.Add(parm);
                iRows = cmd.ExecuteNonQuery();
                
            }
            catch (Exception ex)
            {
                // A failed statement is caught here, its message is kept in this local variable,
                // and the error is passed on to the caller.
                strSql = ex.Message;
                throw;
                
            }
            finally
            {
                // The finally block closes the connection whether the statement succeeds or
                // throws. Open sits outside the try, so a failed Open leaves no open connection to
                // close.
                conn.Close();
            }
        }

        //查询数据库
        /// <summary> 
        /// 查询某个表，需自行绑定dataset 
        /// </summary> 
        /// <param name="strSql">SQL语句</param> 
        /// <param name="tableName">dataset的表名</param> 
        /// <param name="parameters">参数</param> 
        /// <returns></returns> 
        public DataSet RunSql(String strSql, string tableName, IDataParameter[] parameters)
        {
            DataSet ds = new DataSet();
            OleDbConnection conn = new OleDbConnection(Getconfiguration.GetConnectionString());
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(strSql, conn);
            // The foreach casts each IDataParameter to OleDbParameter, so a parameter from another
            // provider throws InvalidCastException here.
            foreach (OleDbParameter parm in parameters)
                cmd.Parameters.Add(parm);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            // Fill puts the rows in a DataTable named tableName. Because the DataSet starts empty,
            // that table is Tables[0], which is how NewCode reads it.
            da.Fill(ds, tableName);
            conn.Close();
            da.Dispose();
            return ds;
        }


    }
}
