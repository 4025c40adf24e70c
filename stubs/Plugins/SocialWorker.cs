// Stand-in for the SocialWorker sharing plug-in (Facebook, Twitter, Instagram, LINE, mail): no such
// app is installed here, so every post answers NotAvailable.
using System;

namespace SWorker
{
	public enum SocialWorkerResult { Success, NotAvailable, Error }

	public static class SocialWorker
	{
		public static void PostFacebook(string imagePath, Action<SocialWorkerResult> onResult) { onResult?.Invoke(SocialWorkerResult.NotAvailable); }
		public static void PostTwitter(string message, string url, string imagePath, Action<SocialWorkerResult> onResult) { onResult?.Invoke(SocialWorkerResult.NotAvailable); }
		public static void PostInstagram(string imagePath, Action<SocialWorkerResult> onResult) { onResult?.Invoke(SocialWorkerResult.NotAvailable); }
		public static void PostLine(string message, string imagePath, Action<SocialWorkerResult> onResult) { onResult?.Invoke(SocialWorkerResult.NotAvailable); }
		public static void PostMail(string[] to, string[] cc, string[] bcc, string subject, string message, string imagePath, Action<SocialWorkerResult> onResult) { onResult?.Invoke(SocialWorkerResult.NotAvailable); }
	}
}
