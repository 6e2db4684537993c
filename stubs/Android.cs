// Stand-in for the game's Android activity and its ad SDK: logs each Java call; the rewarded video is watched to the end.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
            Debug.Log("Java " + methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "GameVideo1")
            {
                GameObject.Find("AndroidObj").SendMessage("AdSuccessCallBack", args[0]);
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public T GetStatic<T>(string fieldName) where T : new() { return new T(); }
    }
}
