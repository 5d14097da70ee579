/*
 * Records a big win: the constructor sets its amount and big-win category, and getters return them
 * alongside the win type.
 */
using com.Rivet.Client.enums;

public class BigWin : IWin
{
    private WIN_TYPE mWinType;
    private long mWinAmount;
    private BIG_WIN_TYPE mBigWinType;

    public BigWin(long winAmount, BIG_WIN_TYPE bigWinType)
    {
        // The win type is not a parameter, so every BigWin reports BIG_WIN.
        mWinType = WIN_TYPE.BIG_WIN;
        mWinAmount = winAmount;
        mBigWinType = bigWinType;
    }

    public BIG_WIN_TYPE getBigWinType()
    {
        return mBigWinType;
    }

    public WIN_TYPE getWinType()
    {
        return mWinType;
    }

    public long getWinAmount()
    {
        return mWinAmount;
    }
}
