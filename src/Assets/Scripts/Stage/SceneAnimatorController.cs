/*
 * Two animator helpers: a state behaviour that writes a random integer parameter when a state is
 * entered, and a component that switches bool parameters so at most one named bool is true.
 */
using UnityEngine;

public class Common_RandomInt : StateMachineBehaviour
{
    public string intparameterName;
    public Vector2 minMax;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger(intparameterName, 0);
        // Float Random.Range returns a value from x to y inclusive, which is truncated: (0, 3)
        // gives 0, 1 or 2, and rarely 3.
        animator.SetInteger(intparameterName, (int)Random.Range(minMax.x, minMax.y));
    }
}

public class SceneAnimatorController : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    public void SetAnimatorString(string value)
    {
        // SetBool is called for every parameter; the value "Idle" leaves all of them false.
        for (int i = 0; i < animator.parameterCount; i++)
        {
            animator.SetBool(animator.parameters[i].name, false);
        }
        if (value != "Idle")
            animator.SetBool(value, true);
    }


}
