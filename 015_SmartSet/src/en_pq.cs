/*
 * Thirty-four members numbered 0 to 33: three I, three V and four PF values, then P, Q and S with
 * four pos and four neg each. For example, en_PTpos is 13 and en_STneg is 33.
 */
namespace SmartSet
{
    public enum en_pq
    {
        en_I1,
        en_I2,
        en_I3,
        en_V1,
        en_V2,
        en_V3,
        en_PF1,
        en_PF2,
        en_PF3,
        en_PFT,
        en_P1pos,
        en_P2pos,
        en_P3pos,
        en_PTpos,
        en_P1neg,
        en_P2neg,
        en_P3neg,
        en_PTneg,
        en_Q1pos,
        en_Q2pos,
        en_Q3pos,
        en_QTpos,
        en_Q1neg,
        en_Q2neg,
        en_Q3neg,
        en_QTneg,
        en_S1pos,
        en_S2pos,
        en_S3pos,
        en_STpos,
        en_S1neg,
        en_S2neg,
        en_S3neg,
        en_STneg
    }
}
