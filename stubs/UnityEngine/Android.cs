// Stand-in for the Android device, not Android nor Unity's Java bridge: it answers the calls
// AndroidID makes to read the device's id; android_id is a stable id of this machine.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		/// <summary>
		/// Only getContentResolver is answered, and any other method name throws
		/// NotSupportedException; Unity's AndroidJavaObject calls the Java method instead.
		/// </summary>
		public T Call<T>(string methodName, params object[] args)
		{
			if (methodName == "getContentResolver") return (T)(object)new AndroidJavaObject("android.content.ContentResolver");
			throw new NotSupportedException(className + "." + methodName + " is not on this device stand-in");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName)
		{
			if (fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
			throw new NotSupportedException(className + "." + fieldName + " is not on this device stand-in");
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			// Only a getString call whose second argument is android_id is answered, with a hash
			// of the host machine's id, not a real Android setting.
			if (methodName == "getString" && args.Length == 2 && (string)args[1] == "android_id") return (T)(object)DeviceId();
			throw new NotSupportedException(className + "." + methodName + " is not on this device stand-in");
		}

		static string DeviceId()
		{
			string machine = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
			byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(machine));
			return Convert.ToHexString(hash, 0, 8).ToLowerInvariant();
		}
	}
}
