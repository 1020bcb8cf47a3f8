/*
 * Each [Preserve] static method applies one operator declared on UnityEngine.Object to locals that
 * are all null: equality (op_Equality), inequality (op_Inequality) or the conversion to bool
 * (op_Implicit). It then builds a StaticFunctionInvoker closed over that operator's parameter and
 * return types, and calls Invoke once with operands and once with only the target. Because the
 * bodies name these exact closed generic types and operator calls, an ahead-of-time compiler sees
 * them as used and emits code for them. Preserve keeps Unity's managed code stripping from
 * removing the methods. The methods take no input, share no state and need no call order; each one
 * is self-contained.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Applies Unity's == to two null UnityEngine.Object locals and then references the
		/// two-operand static invoker for the same operator. The method name pairs a type path with
		/// op_Equality, but only UnityEngine.Object appears in the body, so the == bound here is
		/// the one UnityEngine.Object declares.
		/// </summary>
		[Preserve]
		public static void POP_Sound_AudioEvent_op_Equality ()
		{
			// default of a reference type is null, so both operands start as null. The compiler
			// needs only the static types, not live objects, to bind and emit the operator call.
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Worked case: Unity's equality treats two null references as equal, so result is true
			// here.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// The first Invoke argument is the target instance, which is null because the operator
			// is static. The operands follow in the operator's parameter order: left, then right.
			invoker.Invoke(null, left, right); // op_Equality
			// A call that passes only the target references that shorter form of Invoke as well,
			// so both call shapes appear in compiled code for this closed invoker type.
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Same three steps as the equality method above, but for != (op_Inequality). The invoker's
		/// type arguments are identical because both operators take two UnityEngine.Object values
		/// and return bool.
		/// </summary>
		[Preserve]
		public static void POP_Sound_AudioEvent_op_Inequality ()
		{
			// Both operands are null, which is enough for the operator to be bound without any
			// asset or component existing.
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Worked case: Unity's != is the negation of its equality test, so null != null yields
			// false.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// Target null, then left and right, matching the static operator's two parameters.
			invoker.Invoke(null, left, right); // op_Inequality
			// Target-only call, so the single-argument Invoke form is referenced for this invoker
			// type too.
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Exercises UnityEngine.Object's user-defined conversion to bool, whose metadata name is
		/// op_Implicit. Only one operand is needed, so the invoker here has one parameter type plus
		/// the Boolean return type.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_GameAnalytics_op_Implicit ()
		{
			// A single null local stands in as the converted operand.
			UnityEngine.Object exists = default(UnityEngine.Object);
			// The cast calls the user-defined implicit operator. Unity's conversion checks for
			// null itself, so a null reference gives false here rather than throwing.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// One operand after the null target, since the conversion takes exactly one
			// UnityEngine.Object.
			invoker.Invoke(null, exists); // op_Implicit
			// Target-only call, referencing the shorter Invoke form for the one-operand invoker.
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Repeats the equality pattern. Because the operands are typed UnityEngine.Object, the
		/// type path in the method name changes nothing the compiler binds; the body is the same as
		/// the earlier equality method.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_GameAnalytics_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// null == null under Unity's rules gives true.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// The type arguments list both parameter types before the Boolean return type.
			// Reordering them would name a different closed generic type than the operator's
			// signature.
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality counterpart for this name: the same operator, op_Inequality on
		/// UnityEngine.Object, with two null operands.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_GameAnalytics_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Worked case: null != null evaluates to false.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// The operands are passed in declaration order after the null static target.
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern again, using the two-argument generic form of the invoker
		/// (&lt;UnityEngine.Object, Boolean&gt;).
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_Setup_Settings_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// (bool) on a null UnityEngine.Object returns false, since the operator handles null
			// itself.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// <UnityEngine.Object, Boolean> mirrors op_Implicit's single parameter and its return
			// type.
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern bound to UnityEngine.Object's operator, the same as every other
		/// equality method here.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_Setup_Settings_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// Passing null as the target matches a static member, which has no instance to bind
			// to.
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern, with two null UnityEngine.Object operands.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_Setup_Settings_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Worked case: with both sides null, Unity's equality is true, so this negation is
			// false.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern; the method name's type does not enter the body.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_Events_GA_SpecialEvents_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// A null reference converts to false.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// The single operand follows the null target.
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern with null operands.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_Events_GA_SpecialEvents_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Two nulls compare equal under Unity's ==, giving true.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// The invoker was built from a null MethodInfo. The cast only fixes which constructor
			// overload the bare null binds to. This call references Invoke with two operands.
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern; the invoker type is the same closed type used by the equality
		/// methods.
		/// </summary>
		[Preserve]
		public static void GameAnalyticsSDK_Events_GA_SpecialEvents_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Worked case: false, because both operands are null.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern with a single null operand.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// Evaluates to false for the null local.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// Target first, then the one operand of op_Implicit.
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern; the body is unchanged from the other equality methods.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Evaluates to true for two null operands.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Evaluates to false for two null operands.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptMachine_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// A null UnityEngine.Object converts to false.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern on UnityEngine.Object's operator.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptMachine_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// Two operands after the static null target.
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void Unity_VisualScripting_ScriptMachine_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// null != null is false.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern; only UnityEngine.Object appears in the body.
		/// </summary>
		[Preserve]
		public static void TMPro_TextContainer_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// The result is false for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextContainer_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// The result is true because both operands are null.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextContainer_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// The result is false because both operands are null.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextMeshPro_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// A null operand converts to false.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextMeshPro_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// Operand order follows the operator's parameters.
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextMeshPro_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Two null operands give false.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextMeshProUGUI_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// A null operand gives false.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextMeshProUGUI_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Two null operands give true.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TextMeshProUGUI_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// Two null operands give false.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Asset_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Asset_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Asset_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ColorGradient_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ColorGradient_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ColorGradient_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Dropdown_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Dropdown_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Dropdown_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_FontAsset_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_FontAsset_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_FontAsset_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_InputField_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_InputField_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_InputField_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_InputValidator_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_InputValidator_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_InputValidator_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_PackageResourceImporterWindow_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_PackageResourceImporterWindow_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_PackageResourceImporterWindow_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SelectionCaret_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SelectionCaret_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SelectionCaret_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Settings_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// False for a null reference.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, exists); // op_Implicit
			invoker.Invoke(null); // op_Implicit
		}

		/// <summary>
		/// Equality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Settings_op_Equality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// True for two nulls.
			var result = left == right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Equality
			invoker.Invoke(null); // op_Equality
		}

		/// <summary>
		/// Inequality pattern.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_Settings_op_Inequality ()
		{
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
			// False for two nulls.
			var result = left != right;
			// StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((MethodInfo)null);
			invoker.Invoke(null, left, right); // op_Inequality
			invoker.Invoke(null); // op_Inequality
		}

		/// <summary>
		/// Conversion-to-bool pattern; this name has only this operator, with no equality or
		/// inequality methods.
		/// </summary>
		[Preserve]
		public static void TMPro_TMP_SpriteAnimator_op_Implicit ()
		{
			UnityEngine.Object exists = default(UnityEngine.Object);
			// A null operand converts to false.
			var result = (bool)exists;
			// StaticFunctionInvoker<UnityEngine.Object, System.Boolean>
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((MethodInfo)null);
			// Target first, then the single operand.
			invoker.Invoke(null, exists); // op_Implicit
			// Target-only call, referencing the shorter Invoke form.
			invoker.Invoke(null); // op_Implicit
		}
	}
}
