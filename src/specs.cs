using Boo.Lang.Runtime;
using UnityScript.Lang;
using System;
using UnityEngine;


[Serializable]
public class Selector
{
	public object _gameObject;
	
	public Selector(object objectName)
	{
		object name = objectName;
		if (!(objectName is string))
		{
			name = RuntimeServices.Coerce(name, typeof(string));
		}
		// GameObject.Find can return null when no active object has this name, and the result is
		// stored as is.
		_gameObject = GameObject.Find((string)name);
	}
	
	[Boo.Lang.DuckTyped()]
	public virtual object getGameObject()
	{
		return _gameObject;
	}
	
	/// <summary>
	/// The func is stored as the expectation and is called only after the simulated vertical input
	/// has been fully consumed.
	/// </summary>
	public virtual void moveForward(object units, object func)
	{
		gunpowder.unitsToMove = RuntimeServices.UnboxInt32(units);
		gunpowder.expectationToCall = func;
	}
}

[Serializable]
public class Matchers
{
	public object _gameObject;
	
	public Matchers(object selector)
	{
		Debug.Log("new Matchers");
		// This resolves the wrapped object through its getGameObject method, so a Selector is
		// expected rather than a GameObject.
		_gameObject = UnityRuntimeServices.Invoke(selector, "getGameObject", new object[0], typeof(MonoBehaviour));
	}
	
	public virtual void toHavePosition(object x, object y, object z)
	{
		if (_gameObject == null)
		{
			Debug.LogError("Expected an object to have position " + new Vector3(RuntimeServices.UnboxSingle(x), RuntimeServices.UnboxSingle(y), RuntimeServices.UnboxSingle(z)) + " but none was found");
			return;
		}
		object position = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(_gameObject, "transform"), "position");
		// This is an exact comparison: any nonzero distance, however small, is reported as an
		// error.
		if (Vector3.Distance((Vector3)position, new Vector3(RuntimeServices.UnboxSingle(x), RuntimeServices.UnboxSingle(y), RuntimeServices.UnboxSingle(z))) != 0)
		{
			Debug.LogError("Expected " + UnityRuntimeServices.GetProperty(_gameObject, "name") + " to have position " + new Vector3(RuntimeServices.UnboxSingle(x), RuntimeServices.UnboxSingle(y), RuntimeServices.UnboxSingle(z)) + " but got " + position);
		}
		// This clears the running flag whether or not the position matched. Once the test or
		// expectation that called it returns, the runner sets the flag again only while another
		// expectation is pending.
		gunpowder.runningTest = false;
	}
}

[Serializable]
public class gunpowder : MonoBehaviour
{
	public Func<object, object, object> context;
	public Func<object, object, object> describe;
	public Action<object, object> it;
	public Func<object, Matchers> expect;
	[NonSerialized()]
    	public static UnityScript.Lang.Array tests = new UnityScript.Lang.Array();
	[NonSerialized()]
    	public static  int unitsToMove;
	[NonSerialized()]
    	public static  object expectationToCall;
	[NonSerialized()]
    	public static  bool runningTest;
	[NonSerialized()]
    	public static  object testToRun;
	[NonSerialized()]
    	public static  bool stopLoading;
    	public gunpowder() {
    	context = new Func<object, object, object>(RunContext);
    	describe = new Func<object, object, object>(RunDescribe);
    	it = new Action<object, object>(AddTest);
    	expect = new Func<object, Matchers>(CreateMatchers);
    }

    public virtual Selector G(object objectName)
    {
        return new Selector(objectName);
    }

    public virtual Selector G()
    {
        return G(string.Empty);
    }

    /// <summary>
    /// Stands in for Input.GetAxis. Only "Vertical" is simulated, and every other axis reads as 0.
    /// While units are queued, each call returns the remaining count after decrementing. With 3
    /// units the calls return 2, 1, 0, and then fall through to real input.
    /// </summary>
    public virtual float inputGetAxis(object axis)
    {
        if (RuntimeServices.EqualityOperator(axis, "Vertical"))
        {
            if (unitsToMove != 0)
            {
                unitsToMove = checked(unitsToMove - 1);
                return unitsToMove;
            }
            else
            {
                // Once the queued units are used up, the pending expectation is cleared and runs
                // exactly once, so later frames do not assert again; one that it queues is kept.
                unitsToMove = 0;
                if (RuntimeServices.ToBool(expectationToCall))
                {
                    object expectation = expectationToCall;
                    expectationToCall = null;
                    RuntimeServices.InvokeCallable(expectation, new object[0]);
                    runningTest = RuntimeServices.ToBool(expectationToCall);
                }
                object axisName = axis;
                if (!(axis is string))
                {
                    axisName = RuntimeServices.Coerce(axisName, typeof(string));
                }
                return Input.GetAxis((string)axisName);
            }
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Any AddTest call after the first Update is ignored, so specs must be registered before this
    /// runs. At most one test starts per frame, and only after the previous test has finished:
    /// it has no pending expectation left.
    /// </summary>
    public virtual void Update()
    {
        stopLoading = true;
        if (RuntimeServices.ToBool(testToRun))
        {
            object testToStart = testToRun;
            testToRun = null;
            RuntimeServices.InvokeCallable(testToStart, new object[0]);
            runningTest = RuntimeServices.ToBool(expectationToCall);
        }
        if (tests.length != 0 && !runningTest)
        {
            // Pop takes from the end, so tests run in reverse registration order.
            object test = tests.Pop();
            runningTest = true;
            Debug.Log("test");
            // The scene is reloaded before each test so that every test starts from the initial
            // object positions. The level loads at the end of this frame, so the test runs in the
            // next one. Awake's DontDestroyOnLoad keeps this harness alive across the reload.
            Application.LoadLevel(0);
            testToRun = test;
        }
    }

    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(this);
    }

    public virtual void Main(){}
    [Boo.Lang.DuckTyped()]
    internal object RunContext(object name, object func)
    {
        return RuntimeServices.InvokeCallable(func, new object[0]);
    }

    [Boo.Lang.DuckTyped()]
    internal object RunDescribe(object name, object func)
    {
        return RuntimeServices.InvokeCallable(func, new object[0]);
    }

    /// <summary>
    /// The func is queued, not run, and each queued func runs later in Update.
    /// </summary>
    internal void AddTest(object name, object func)
    {
        if (!stopLoading)
        {
            tests.Push(func);
        }
    }

    internal Matchers CreateMatchers(object selector)
    {
        return new Matchers(selector);
    }
}

[Serializable]
public class Spec : gunpowder
{
    public Spec(){}
    public virtual void Start()
    {
        describe("gunpowder", new Action(() => {
            describe("selector", new Action(() => it("returns the correct gameobject", new Action(() =>
            {
                SelectorTest();
            }))));
            describe("matchers", new Func<object>(() => describe("toHavePosition", new Action(() => it("has the correct position", new Action(() =>
            {
                ToHavePositionTest();
            }))))));
        }));
    }

    internal void GunpowderBlock()
    {
        describe("selector", new Action(() => it("returns the correct gameobject", new Action(() =>
        {
        }))));
        describe("matchers", new Func<object>(() => describe("toHavePosition", new Action(() => it("has the correct position", new Action(() =>
        {
        }))))));
    }

    internal void SelectorBlock()
    {
        it("returns the correct gameobject", new Action(() =>
        {
        }));
    }

    internal void SelectorTest()
    {
        expect(G("Sphere")).toHavePosition(1, 2, 3);
    }

    [Boo.Lang.DuckTyped()]
    internal object MatchersBlock()
    {
        return describe("toHavePosition", new Action(() => it("has the correct position", new Action(() =>
        {
        }))));
    }

    internal void ToHavePositionBlock()
    {
        it("has the correct position", new Action(() =>
        {
        }));
    }

    internal void ToHavePositionTest()
    {
        G("Cube").moveForward(3, new Action(() => expect(G("Cube")).toHavePosition(0, 0, 3)));
    }
}

[Serializable]
public class specs : MonoBehaviour
{
    public specs(){}
    public virtual void Main(){}
}
