using System.Data;
using System.Data.OracleClient;

namespace NsOracleDb
{
    /// <summary>
    /// 共享的 Oracle 数据库连接。Instance(连接串) 只保存连接串，不建立连接；查询时才连接。
    /// </summary>
    public class OracleDb
    {
        private static OracleDb instance = null;
        private string connectionString;

        private OracleDb()
        {
        }

        /// <summary>
        /// 保存连接串并返回唯一实例
        /// </summary>
        public static OracleDb Instance(string connectionString)
        {
            if (instance == null)
            {
                instance = new OracleDb();
            }
            instance.connectionString = connectionString;
            return instance;
        }

        /// <summary>
        /// 返回唯一实例（从未设置连接串时为 null）
        /// </summary>
        public static OracleDb Instance()
        {
            return instance;
        }

        /// <summary>
        /// 执行查询，返回数据集
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            using (OracleConnection connection = new OracleConnection(connectionString))
            {
                OracleDataAdapter adapter = new OracleDataAdapter(sql, connection);
                DataSet set = new DataSet();
                adapter.Fill(set);
                return set;
            }
        }

        /// <summary>
        /// 用共享实例执行查询，返回数据集
        /// </summary>
        public static DataSet Get_DataSet(string sql)
        {
            return instance.GetDataSet(sql);
        }
    }
}
