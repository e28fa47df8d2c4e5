/*
 * Decodes one record from a byte stream into an id, map id, stat and difficulty, four fish ids,
 * and seven grade rewards with their counts, then exposes them through read-only properties.
 */
using UnityEngine;
using System.Collections.Generic;
using BeldeVia.Data;
using BeldeVia.Utils;

public class LCfgAtlasData : LCfgData
{
    private int nMapID;
    private int nStat;
    private int nDifficu;
    private List<int> m_LsiFishId = new List<int>();
    private List<int> m_LsiGradeReward = new List<int>(); //等级奖励
    private List<int> m_LsiRewardNum = new List<int>(); //等级奖励数量
    public int MapID { get { return nMapID; } }
    public int Stat { get { return nStat; } }
    public int Difficu { get { return nDifficu; } }
    public List<int> FishId { get { return m_LsiFishId; } }
    public List<int> GradeReward { get { return m_LsiGradeReward; } }
    public List<int> RewardNum { get { return m_LsiRewardNum; } }
    /// <summary>
    /// Each ReadInt consumes the next int, so the read order here must match the stream layout
    /// exactly; calls append to the lists, so they hold four and seven entries only after a single
    /// call.
    /// </summary>
    public override void ResolveData(LByteArray bArr)
    {
        nId = bArr.ReadInt();
        nMapID = bArr.ReadInt();
        nStat = bArr.ReadInt();
        nDifficu = bArr.ReadInt();

        m_LsiFishId.Add(bArr.ReadInt());
        m_LsiFishId.Add(bArr.ReadInt());
        m_LsiFishId.Add(bArr.ReadInt());
        m_LsiFishId.Add(bArr.ReadInt());

        // Reward ids and counts alternate in the stream, so GradeReward[i] pairs with
        // RewardNum[i]; the third pair read lands at index 2 of both.
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
        m_LsiGradeReward.Add(bArr.ReadInt());
        m_LsiRewardNum.Add(bArr.ReadInt());
    }
}
