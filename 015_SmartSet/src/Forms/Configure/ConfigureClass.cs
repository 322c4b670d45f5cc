using System;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// 配置项
    /// </summary>
    [Serializable]
    public class ConfigureClass
    {
        /// <summary>
        /// 配置项值
        /// </summary>
        public object objValue;

        /// <summary>
        /// 配置项OBIS码
        /// </summary>
        public string oBis;

        /// <summary>
        /// 策略实例
        /// </summary>
        private Strategy strategy; 

        /// <summary>
        /// 配置项名称
        /// </summary>
        public string name;

        /// <summary>
        /// 配置项类ID
        /// </summary>
        public int classId;

        /// <summary>
        /// 类属性id
        /// </summary>
        public int attribute;

        /// <summary>
        /// read和setitem策略实例
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Strategy Strategy
        {
            get { return strategy; }
            set { strategy = value; }
        }

        /// <summary>
        /// Starts the value as an empty string, so reading objValue before any read never yields
        /// null.
        /// </summary>
        public ConfigureClass()
        {
            objValue = "";
        }

        /// <summary>
        /// This constructor leaves objValue null. Copy, SetItem and CompareTo then work with a null
        /// value until ReadItem or Copy fills it.
        /// </summary>
        public ConfigureClass(Strategy _strategy)
        {
            this.strategy = _strategy;
        }

        /// <summary>
        /// 读取配置项
        /// </summary>
        /// <param name="dlmsoper">DLMS协议操作对象</param>
        /// <returns></returns>
        public object ReadItem(DLMSOperator dlmsoper)
        {
            //strategy通过obis去读对应的配置项，并返回配置项的值
            objValue = strategy.ReadItem(oBis, dlmsoper)?.ToString();

            return objValue;            
        }

        /// <summary>
        /// 设置配置项
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool SetItem(DLMSOperator dlmsoper)
        {
            //strategy通过Obis将配置项的值设置到对应的对象上
            return strategy.SetItem(oBis, objValue, dlmsoper);
        }

        /// <summary>
        /// 复制配置项
        /// </summary>
        /// <param name="configureClass"></param>
        internal void Copy(ConfigureClass configureClass)
        {
            // A null source leaves the current value unchanged. Only the value is copied; the OBIS
            // code, name and strategy stay those of this item.
            if (configureClass != null)
            {
                this.objValue = configureClass.objValue;
            }
        }

        /// <summary>
        /// 比较两个配置项
        /// </summary>
        /// <param name="configureClass"></param>
        /// <returns></returns>
        internal int CompareTo(ConfigureClass configureClass)
        {
            // Without a strategy the data type is unknown, so the values cannot be compared.
            if (configureClass != null && strategy != null)
            {
                //通过strategy比较两个配置项的值
                return strategy.Compare(this.objValue, configureClass.objValue);
            }

            // Returns 1 (treated as different) when the other item or the strategy is missing, so
            // such pairs never count as equal.
            return 1;
        }
    }
}
