// Stand-in for the Huawei ePay bridge: toasts go to the console.
using System;

public class HuaweiEpay
{
	public static void showToast(string text)
	{
		Console.WriteLine(text);
	}
}
