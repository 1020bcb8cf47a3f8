/*
 * Keeps UnityEngine.Object's implicit bool conversion, its == operator and its != operator
 * reachable from methods marked [Preserve]. The StaticFunctionInvoker generic instantiations that
 * match those operator signatures are kept reachable the same way. Unity's code stripping treats
 * anything these methods reference as used. Every method follows one fixed pattern: declare null
 * UnityEngine.Object locals, apply the operator directly once, then construct an invoker typed to
 * that operator's signature and call Invoke on it twice. The methods share no state and need no
 * call order. The prefix of each name varies, but every body refers only to UnityEngine.Object and
 * StaticFunctionInvoker.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	using UnityEngine.Scripting;
	
	public partial class AotStubs
	{
		/// <summary>
		/// [Preserve] stops Unity's stripping from removing this method even though nothing visible
		/// calls it, so everything its body references stays in the build. The name prefix does not
		/// change the body: this stub only exercises UnityEngine.Object's != operator.
		/// </summary>
		[Preserve]
		public static void TabBarPopupAnim_op_Inequality()
		{
			// Both locals are declared with the static type UnityEngine.Object, so C# binds the
			// comparison below to UnityEngine.Object's overloaded operator rather than to plain
			// reference comparison. Changing the declared type to object would silently drop that
			// reference.
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			// With both operands null, Unity's equality treats them as equal, so this evaluates to
			// false. The value is kept in a local only so the operator call is emitted as a real
			// expression.
			bool v2 = (v0 != v1);
			// The type arguments mirror the operator's shape: two UnityEngine.Object parameters
			// and a bool result. The constructor receives null, so no specific method is bound
			// here. Only the closed generic type itself is being referenced.
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The first argument is the target, which is null because the function is static. The
			// two Object arguments follow in parameter order, matching the generic arguments
			// declared above.
			v3.Invoke(null, v0, v1);
			// Referencing the overload that takes only the target keeps that variant of Invoke
			// alive as well. Both call shapes appear in every stub in this class.
			v3.Invoke(null);
		}

		/// <summary>
		/// The one-argument pattern starts here. It covers UnityEngine.Object's conversion to bool,
		/// the operator that makes if (obj) work on Unity objects.
		/// </summary>
		[Preserve]
		public static void UnlockTab_op_Implicit()
		{
			// A single null operand is enough, because the conversion operator takes exactly one
			// UnityEngine.Object.
			UnityEngine.Object v0 = null;
			// The explicit cast is resolved through UnityEngine.Object's user-defined bool
			// conversion. For a null reference that conversion yields false, so v1 ends up false.
			bool v1 = (bool)(v0);
			// Two type arguments this time: one UnityEngine.Object parameter and the bool result.
			// This matches the conversion operator's signature rather than the comparison
			// operators' signature.
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// Null target, then the single operand, in the same order as the generic parameters.
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		/// <summary>
		/// Same three-part shape as the != stub above, applied to UnityEngine.Object's == operator.
		/// </summary>
		[Preserve]
		public static void UnlockTab_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			// Tracing null == null through Unity's overload gives true. That is the opposite of
			// the != result, but neither value is read afterwards.
			bool v2 = (v0 == v1);
			// The two-parameter, bool-returning invoker type is shared by == and !=. Repeating it
			// here adds no new generic type; the operator call on the previous line is what this
			// stub uniquely adds.
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void UnlockTab_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// From here the names cycle through a fixed trio per prefix: implicit conversion, then
		/// equality, then inequality. The bodies do not differ between prefixes.
		/// </summary>
		[Preserve]
		public static void ChangeLanguage_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			// Same user-defined bool conversion as in UnlockTab_op_Implicit, again yielding false
			// for the null local.
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void ChangeLanguage_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			// The == operator bound through the UnityEngine.Object static type. It is true for two
			// nulls.
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ChangeLanguage_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			// The != operator with two null operands gives false.
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void LanguageChangeButton_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void LanguageChangeButton_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void LanguageChangeButton_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// Copying an existing stub and renaming it reproduces this trio correctly. The operand
		/// types must remain UnityEngine.Object for the operator references to survive.
		/// </summary>
		[Preserve]
		public static void ConsoleCursor_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			// Any UnityEngine.Object-derived static type would bind to the same conversion. Here
			// it is the base type, so the conversion defined on UnityEngine.Object itself is the
			// one referenced.
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void ConsoleCursor_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ConsoleCursor_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ConsoleCursorPlace_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void ConsoleCursorPlace_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ConsoleCursorPlace_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// Same trio again. Only the method name varies, and it is the name that makes each stub
		/// distinct within this partial class.
		/// </summary>
		[Preserve]
		public static void DefaultSelectUI_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void DefaultSelectUI_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void DefaultSelectUI_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// Conversion stub. An invoker typed to one UnityEngine.Object input and a bool output.
		/// </summary>
		[Preserve]
		public static void NavigationOnOff_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void NavigationOnOff_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void NavigationOnOff_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// The three UINavigation stubs repeat the pattern exactly. Removing any one of them does
		/// not remove the operators, since the other stubs still reference them.
		/// </summary>
		[Preserve]
		public static void UINavigation_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void UINavigation_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void UINavigation_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void MainMenuButton_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void MainMenuButton_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void MainMenuButton_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// The conversion case for the MyRawImage prefix. The body is identical to every other
		/// _op_Implicit stub.
		/// </summary>
		[Preserve]
		public static void MyRawImage_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void MyRawImage_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void MyRawImage_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// RTScaler trio, with the same null locals and the same invoker shapes as every group
		/// above.
		/// </summary>
		[Preserve]
		public static void RTScaler_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void RTScaler_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void RTScaler_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void CleanModeToggle_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void CleanModeToggle_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void CleanModeToggle_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// ControllerButton stubs begin. Only the name changes.
		/// </summary>
		[Preserve]
		public static void ControllerButton_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void ControllerButton_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ControllerButton_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// FullScreenDropDown trio. The comparison and conversion results are discarded exactly as
		/// elsewhere.
		/// </summary>
		[Preserve]
		public static void FullScreenDropDown_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void FullScreenDropDown_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void FullScreenDropDown_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void FullScreenToggle_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void FullScreenToggle_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void FullScreenToggle_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// The ResolutionDropDown and ResolutionItem groups follow back to back with identical
		/// bodies.
		/// </summary>
		[Preserve]
		public static void ResolutionDropDown_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void ResolutionDropDown_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ResolutionDropDown_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ResolutionItem_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void ResolutionItem_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void ResolutionItem_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// VibrationToggle trio. The null operands give false for the conversion, true for ==, and
		/// false for !=.
		/// </summary>
		[Preserve]
		public static void VibrationToggle_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void VibrationToggle_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void VibrationToggle_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// VsyncToggle trio. Same invoker type arguments as each earlier group.
		/// </summary>
		[Preserve]
		public static void VsyncToggle_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		[Preserve]
		public static void VsyncToggle_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		[Preserve]
		public static void VsyncToggle_op_Inequality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			bool v2 = (v0 != v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			v3.Invoke(null, v0, v1);
			v3.Invoke(null);
		}

		/// <summary>
		/// KeyBindingElement has a conversion stub and an equality stub only. This group ends the
		/// class without an _op_Inequality stub, so its != case is not named here. The != operator
		/// itself is still referenced by the other groups.
		/// </summary>
		[Preserve]
		public static void KeyBindingElement_op_Implicit()
		{
			UnityEngine.Object v0 = null;
			// The cast again resolves to UnityEngine.Object's bool conversion and yields false for
			// null.
			bool v1 = (bool)(v0);
			var v2 = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			v2.Invoke(null, v0);
			v2.Invoke(null);
		}

		/// <summary>
		/// Last stub in this part of the class. Its == call on two nulls evaluates to true, and the
		/// invoker below matches the two-operand shape.
		/// </summary>
		[Preserve]
		public static void KeyBindingElement_op_Equality()
		{
			UnityEngine.Object v0 = null;
			UnityEngine.Object v1 = null;
			// Overload resolution picks UnityEngine.Object's == here only because both locals are
			// statically typed as UnityEngine.Object.
			bool v2 = (v0 == v1);
			var v3 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Static target null first, then both operands in declaration order.
			v3.Invoke(null, v0, v1);
			// The target-only Invoke overload, referenced once more to close the class.
			v3.Invoke(null);
		}
	}
}
