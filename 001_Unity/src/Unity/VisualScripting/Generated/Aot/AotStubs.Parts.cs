/*
 * Declares parameterless static stub methods on the partial AotStubs class, each marked with
 * Unity's Preserve attribute, that spell out one UnityEngine.Object operator and a matching
 * StaticFunctionInvoker construction. They come in sets of up to three per prefix: the bool
 * conversion, == and !=. The prefix only changes the method name, since every body works on
 * UnityEngine.Object alone. No method reads or writes shared state or calls another, so
 * declaration order and run order carry no meaning. Each body builds default operands, stores the
 * operator's result in a local, then creates an invoker typed after that operator and calls two
 * Invoke overloads on it.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	// This AOT stub class is only here to make Unity's IL to C++ converter
	// aware of generic type instances that it must pre-compile to be able
	// to call from Visual Scripting at runtime. It prevents them from
	// being stripped out, and enables AOT compilation for their constructors,
	// getters, setters, operators, and invoke events.
	// You usually don't need to modify this, but you may if you disabled
	// any of the required options for it to be auto-generated at first.

	public partial class AotStubs
	{
		/// <summary>
		/// Unity's Preserve attribute stops managed code stripping from removing this method. The
		/// method body is what references the operator and the invoker instantiation, so without
		/// the attribute the method could be stripped and those references would go with it.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void CameraLens_op_Implicit()
		{
			// default for a reference type is null, so v starts as a null UnityEngine.Object
			// reference.
			UnityEngine.Object v = default;
			// The result has to be assigned because C# does not accept a bare cast expression as a
			// statement. Traced with the null v above, Unity's bool conversion returns false, so
			// result is false.
			bool result = (bool)v;
			// The type arguments follow the conversion's shape: one UnityEngine.Object operand,
			// then bool for the result. A different operand or result type would name a different
			// generic instantiation.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// This call passes null followed by the operand. The next line passes only null, so
			// both Invoke overloads are referenced for this instantiation.
			invoker.Invoke(null, v);
			// Kept next to the call above so that both overloads stay referenced. Removing either
			// line drops that overload's reference from the stub.
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void CameraLens_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// A bare == expression is not a valid C# statement either, hence the assignment.
			// Unity's equality treats two null references as equal, so with a and b both default,
			// result is true.
			bool result = a == b;
			// Three type arguments, two UnityEngine.Object operands followed by bool, match the
			// binary operator's shape. This is a different instantiation from the two-argument
			// invoker in the conversion stub, so it has to be named on its own.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			// The argument-less call references that overload for the three-argument invoker type,
			// separately from the same overload on the two-argument type.
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void CameraLens_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// != is the negation of Unity's ==, so with both operands null result is false here.
			// The invoker below uses the same type arguments as the == stub because the two
			// operators share one signature.
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The body matches CameraLens_op_Implicit line for line. Only the method name differs, so
		/// both methods reference the same conversion and the same invoker instantiation.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void LensHandler_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void LensHandler_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// Unity's == also treats an object whose native side has been destroyed as equal to
			// null, so a destroyed object compared with a null one would give true. The defaults
			// used here are both plain null, which gives true.
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void LensHandler_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartCameraCap_op_Implicit()
		{
			UnityEngine.Object v = default;
			// The bool conversion returns false both for a null reference and for a destroyed
			// object. It returns true only for a live object, so the null v here yields false.
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartCameraCap_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartCameraCap_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			// Both operands are null, so == would be true and this != gives false.
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartCameraShootButton_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartCameraShootButton_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartCameraShootButton_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Every stub carries its own Preserve attribute. The attribute on one method does not
		/// cover its neighbours, so a new stub needs it added too.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PartFlashButton_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartFlashButton_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartFlashButton_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Only the method name differs in this group; the operand type is still UnityEngine.Object
		/// rather than anything tied to the prefix.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PartZoomKnob_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartZoomKnob_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartZoomKnob_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The three methods under this prefix follow the same conversion, ==, != layout as every
		/// other prefix group.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void ZoomKnobRotation_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void ZoomKnobRotation_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void ZoomKnobRotation_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimationPlay_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimationPlay_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimationPlay_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// _Fail is part of the method name as written. The body works on UnityEngine.Object
		/// exactly as the PartAnimationPlay stubs above it do.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PartAnimationPlay_Fail_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimationPlay_Fail_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimationPlay_Fail_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub again pairs the two-argument invoker with both Invoke overloads, one
		/// call with the operand and one with only null.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PartAnimatorPlayer_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimatorPlayer_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimatorPlayer_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimatorTrigger_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimatorTrigger_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartAnimatorTrigger_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The operand types come from the declared locals, so changing a local's declared type
		/// would change which operator overload and which invoker type arguments this stub refers
		/// to.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PartButton_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartButton_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartButton_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// This conversion stub is the same as the ones under every other prefix, with one null
		/// UnityEngine.Object operand traced to a false result.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void PartTheOnly_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartTheOnly_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartTheOnly_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartInteractionHint_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartInteractionHint_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartInteractionHint_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// A new prefix group is added by copying all three bodies under new names, each with the
		/// Preserve attribute and both Invoke calls.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void CheckPartDirection_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void CheckPartDirection_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void CheckPartDirection_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Each stub only declares locals; none stores anything in a field, so the methods can run
		/// in any order or not at all.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void InPlaceRotate_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void InPlaceRotate_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void InPlaceRotate_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartKnob_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartKnob_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void PartKnob_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Same conversion stub: null operand, false result, then the two-argument invoker with
		/// both Invoke overloads.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void DrumPadToolInteraction_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void DrumPadToolInteraction_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void DrumPadToolInteraction_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void InPlacePosition_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void InPlacePosition_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void InPlacePosition_op_Inequality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a != b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The KnobSound prefix group follows the same layout, starting with the bool conversion of
		/// a null UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void KnobSound_op_Implicit()
		{
			UnityEngine.Object v = default;
			bool result = (bool)v;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, v);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Last stub in the class. It is the same == pattern as the rest: two null operands give
		/// true, then the three-argument invoker is built with null and called through both Invoke
		/// overloads.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void KnobSound_op_Equality()
		{
			UnityEngine.Object a = default;
			UnityEngine.Object b = default;
			bool result = a == b;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, a, b);
			invoker.Invoke(null);
		}
	}
}
