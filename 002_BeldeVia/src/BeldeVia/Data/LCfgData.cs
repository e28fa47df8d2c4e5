using BeldeVia.Common;
using BeldeVia.Interface;
using BeldeVia.Utils;

namespace BeldeVia.Data
{
    /// <summary>
    /// One record of a config table, read from its bytes by ResolveData.
    /// </summary>
    public abstract class LCfgData : ICfgDataRead
    {
        protected int nId;
        protected LEventTranslate mTranslate;

        public int Id { get { return nId; } }

        public abstract void ResolveData(LByteArray bArr);

        public void RegisterTranslateEvent(LEventTranslate evt)
        {
            mTranslate = evt;
        }

        public virtual void ReLoadStringData()
        {
        }
    }
}
