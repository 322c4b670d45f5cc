/*
 * Thirty members in three blocks of ten: en_cum members take 0 to 9, en_intv members 10 to 19, and
 * demand members 20 to 29. The first two blocks share one order, so adding 10 maps a cumulative
 * member to its interval counterpart. For example, en_cumR1 is 4 and en_intvR1 is 14.
 */
namespace SmartSet
{
    public enum en_energy
    {
        en_cumApos,
        en_cumAneg,
        en_cumRpos,
        en_cumRneg,
        en_cumR1,
        en_cumR2,
        en_cumR3,
        en_cumR4,
        en_cumSpos,
        en_cumSneg,
        en_intvApos,
        en_intvAneg,
        en_intvRpos,
        en_intvRneg,
        en_intvR1,
        en_intvR2,
        en_intvR3,
        en_intvR4,
        en_intvSpos,
        en_intvSneg,
        en_Ademdpos, 
        en_Ademdneg, 
        en_Rdemdpos, 
        en_Rdemdneg, 
        en_RdemdQ1,
        en_RdemdQ2, 
        en_RdemdQ3, 
        en_RdemdQ4,
        en_Sdemdpos, 
        en_Sdemdneg 
    }
}
