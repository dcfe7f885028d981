/*
 * Pairs gold and cash amounts as a value type, with componentwise arithmetic, equality and an
 * affordability check that shows a toast naming the first shortfall.
 */
using UnityEngine;

public struct Resource
{
    public int gold;
    public int cash;

    public Resource(int gold, int cash)
    {
        this.gold = gold;
        this.cash = cash;
    }

    /// <summary>
    /// Returns true when r1 cannot cover r2. Cash is checked before gold, and only positive amounts
    /// in r2 count. For example, r1=(10,5) against r2=(20,8) reports only the cash shortfall.
    /// </summary>
    public static bool IsLess(Resource r1, Resource r2)
    {
        if (r2.cash > 0 && r1.cash < r2.cash)
        {
            HuaweiEpay.showToast("Cash is not enough");
            return true;
        }
        if (r2.gold > 0 && r1.gold < r2.gold)
        {
            HuaweiEpay.showToast("Gold is not enough");
            return true;
        }
        return false;
    }

    public static Resource operator +(Resource r1, Resource r2)
    {
        return new Resource(r1.gold + r2.gold, r1.cash + r2.cash);
    }

    /// <summary>
    /// Subtraction does not clamp, so results can go negative.
    /// </summary>
    public static Resource operator -(Resource r1, Resource r2)
    {
        return new Resource(r1.gold - r2.gold, r1.cash - r2.cash);
    }

    public static bool operator ==(Resource r1, Resource r2)
    {
        return (r1.gold == r2.gold) && (r1.cash == r2.cash);
    }

    public static bool operator !=(Resource r1, Resource r2)
    {
        return (r1.gold != r2.gold) || (r1.cash != r2.cash);
    }

    public static Resource operator *(Resource r, int num)
    {
        return new Resource(r.gold * num, r.cash * num);
    }

    /// <summary>
    /// The cast truncates toward zero, so (5,3)*0.5 gives (2,1).
    /// </summary>
    public static Resource operator *(Resource r, double rate)
    {
        return new Resource((int)(r.gold * rate), (int)(r.cash * rate));
    }

    public static Resource operator *(Resource r, float rate)
    {
        return new Resource((int)(r.gold * rate), (int)(r.cash * rate));
    }
}
