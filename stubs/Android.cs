// Stand-in for Unity's bridge to Android's Java classes (JNI), not the bridge itself: there is no
// Java here, so each call is printed with its arguments, and a static field reads as its own name.
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			if (GetType() == typeof(AndroidJavaObject))
			{
				Debug.Show("jni", "new " + className);
			}
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Show("jni", className + "." + methodName + "(" + string.Join(", ", args.Select(a => "" + a)) + ")");
		}

		/// <summary>
		/// The Intent builder methods return the object itself.
		/// </summary>
		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)this;
		}

		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(string) ? (T)(object)fieldName : (T)(object)new AndroidJavaClass(fieldName);
		}

		public override string ToString()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
