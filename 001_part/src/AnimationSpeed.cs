[global::System.Serializable]
public partial class AnimationSpeed : global::UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        animation["Default LW Animation"].speed = animationSpeed;
    }
    
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
