[global::System.Serializable]
public partial class lookAt : global::UnityEngine.MonoBehaviour
{
    public virtual void Update()
    {
        transform.LookAt(target);
    }
    public virtual void Main()
    {
    }
}
