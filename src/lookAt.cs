[global::System.Serializable]
public partial class lookAt : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.Transform target;
    public virtual void Update()
    {
        // Runs every frame, so this object's forward axis keeps pointing at the target as either
        // one moves.
        transform.LookAt(target);
    }
    public virtual void Main()
    {
    }
}
