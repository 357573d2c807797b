// Stand-in for the app store's billing service, which can't be had here. It answers every purchase
// unpaid; only a test's own call that sets answerPaid makes it answer paid.
using System;

public static class AppStore
{
    public static bool answerPaid;

    public static bool Buy(string product)
    {
        Console.WriteLine("AppStore " + product + ": " + (answerPaid ? "paid" : "unpaid"));
        return answerPaid;
    }
}
