/*
 * Declares the framework's shared callback signatures, the contract that configuration records
 * fulfil, and the field-type enum used when reading configuration. A record exposes its Id, fills
 * itself from an LByteArray through ResolveData, and receives an LEventTranslate callback that
 * maps integer ids to strings. It refreshes its text through ReLoadStringData.
 */
using UnityEngine;
using BeldeVia.Interface;
using BeldeVia.Common;
using BeldeVia.Utils;
using BeldeVia.Data;

namespace BeldeVia.Common
{
    public delegate void LEventI(int i);

    public delegate void LEventF(float i);

    public delegate void LEventB(bool isB);

    public delegate void LEventS(string str);

    public delegate void LEventN();

    public delegate void LEventGo(GameObject go);

    public delegate void LEventNotify(string notifyKey, LNotifyParam param);

    public delegate void LEventCreateItem(LUIListItem item);

    public delegate string LEventTranslate(int id);

    public delegate void LEventUiP(LUiParam param);

    public delegate void LEventState(LEStateType type);
}

namespace BeldeVia.Interface
{
    /// <summary>
    /// 实现此接口则配置数据解析器可以用来解析
    /// </summary>
    public interface ICfgDataRead
    {
        /// <summary>
        /// 配置数据 id
        /// </summary>
        int Id { get; }

        /// <summary>
        /// 接收数据解析器的解析数据
        /// </summary>
        /// <param name="bArr"></param>
        void ResolveData(LByteArray bArr);

        /// <summary>
        /// 多语言翻译事件
        /// </summary>
        /// <param name="evt"></param>
        void RegisterTranslateEvent(LEventTranslate evt);

        /// <summary>
        /// 更新数据
        /// </summary>
        void ReLoadStringData();
    }

    public interface LIState
    {
        int EState { get; set; }
    }
}

namespace BeldeVia.Data
{
    /// <summary>
    /// eUnknow is zero, so a default-initialised LCfgTypes value reads as unknown rather than as a
    /// real type.
    /// </summary>
    public enum LCfgTypes
    {
        eUnknow = 0,
        eInt,
        eString,
        eFloat,
        eIList
    }
}
