using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace QueryXMLConfig
{
    /// <summary>
    /// 快速定位配置：按顺序保存各个定位定义（0 行政区划，1 道路，2 地名，3 图幅）
    /// </summary>
    public class QueryConfig
    {
        private List<QueryDefinition> definitions = new List<QueryDefinition>();

        public List<QueryDefinition> Definitions
        {
            get { return definitions; }
            set { definitions = value; }
        }

        /// <summary>
        /// 从 XML 配置文件读出配置对象
        /// </summary>
        /// <param name="path">配置文件路径</param>
        public object CreateObject(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(QueryConfig));
            using (FileStream stream = File.OpenRead(path))
            {
                return serializer.Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// 一个定位定义：名称及参与定位的图层
    /// </summary>
    public class QueryDefinition
    {
        private string name;
        private List<QueryLayerDefinition> defitions = new List<QueryLayerDefinition>();

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<QueryLayerDefinition> Defitions
        {
            get { return defitions; }
            set { defitions = value; }
        }
    }

    /// <summary>
    /// 定位所用的图层名及字段名
    /// </summary>
    public class QueryLayerDefinition
    {
        private string layerName;
        private string layerFieldName;

        public string LayerName
        {
            get { return layerName; }
            set { layerName = value; }
        }

        public string LayerFieldName
        {
            get { return layerFieldName; }
            set { layerFieldName = value; }
        }
    }
}
