/*
 * Keeps the code behind UnityEngine.Object's bool conversion and its == and != operators in
 * ahead-of-time compiled builds, together with the visual scripting StaticFunctionInvoker
 * instantiations that wrap them. Each stub carries Unity's Preserve attribute so code stripping
 * keeps it. Inside, it applies the operator directly to default locals, then builds a
 * StaticFunctionInvoker with matching generic arguments and calls Invoke on it twice. The stubs
 * share no state and need no call order. Every stub, whatever type name it starts with, works only
 * on UnityEngine.Object.
 */
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{

		/// <summary>
		/// Conversion stub under the PincetteRotation name. Preserve keeps this method through
		/// stripping, and the calls in its body keep the code they name. Running it only computes
		/// values that are thrown away.
		/// </summary>
		[Preserve]
		public static void PincetteRotation_op_Implicit()
		{
			// default for a class type is null. The body needs only a value of the right static
			// type, so the cast and the Invoke calls bind to UnityEngine.Object signatures.
			UnityEngine.Object t0 = default;
			// Unity declares this conversion implicit, and the explicit cast syntax still selects
			// it. A null or destroyed object converts to false, so this yields false. The discard
			// is required because a bare cast is not a valid C# statement.
			_ = (bool)t0;
			// Generic arguments follow the conversion's signature, operand first and result last:
			// one UnityEngine.Object in, bool out.
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			// The target is null because the operator is static. The single operand follows it.
			invoker.Invoke(null, t0);
			// A call with only the target, so this call form is also bound for this closed invoker
			// type.
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub. With both operands null, Unity's == reports them equal, so the discarded
		/// result here is true.
		/// </summary>
		[Preserve]
		public static void PincetteRotation_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			// Both operands are statically UnityEngine.Object, so this binds to Unity's overloaded
			// == rather than plain reference comparison.
			_ = t0 == t1;
			// Three type arguments for the two operands and the bool result, in the operator's
			// parameter order.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			// Operands are passed left then right after the null static target, matching the
			// operator's parameter order.
			invoker.Invoke(null, t0, t1);
			// A call with only the target on the two-operand invoker, giving it the same two call
			// forms as the conversion stub.
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub. It returns the negation of ==, so two nulls give false here.
		/// </summary>
		[Preserve]
		public static void PincetteRotation_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			// Binds to Unity's != for the same static-type reason as == above.
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The same conversion stub under SelectEffect. The cast and invoker still use
		/// UnityEngine.Object, not a SelectEffect type, so this closed invoker type matches the one
		/// in PincetteRotation_op_Implicit.
		/// </summary>
		[Preserve]
		public static void SelectEffect_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The equality stub for SelectEffect. As an example with a destroyed object x, x == null
		/// is true under Unity's operator, even though the C# reference itself is not null.
		/// </summary>
		[Preserve]
		public static void SelectEffect_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void SelectEffect_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolIndicator. Like every stub here it is static and takes no
		/// parameters, so its locals always start as default and no caller can supply other values.
		/// </summary>
		[Preserve]
		public static void ToolIndicator_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The equality stub for ToolIndicator. Its three statements share nothing beyond fresh
		/// null locals, so reordering them would not change any computed value.
		/// </summary>
		[Preserve]
		public static void ToolIndicator_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolIndicator_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolSound. Only the static types named in the body affect what
		/// the build keeps; the values themselves are never read back.
		/// </summary>
		[Preserve]
		public static void ToolSound_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The equality stub for ToolSound. Read &lt;UnityEngine.Object, UnityEngine.Object,
		/// bool&gt; as taking two objects and returning bool. Moving bool to another position would
		/// describe a different signature.
		/// </summary>
		[Preserve]
		public static void ToolSound_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolSound_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolVisual. For a live object the same cast yields true, and for
		/// a destroyed one it yields false. The null default here takes the false path.
		/// </summary>
		[Preserve]
		public static void ToolVisual_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolVisual_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The inequality stub for ToolVisual. As a trace, t0 and t1 holding the same live object
		/// give == true and != false. Two different live objects give == false and != true.
		/// </summary>
		[Preserve]
		public static void ToolVisual_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for Vine. AotStubs is partial, so a stub name must be unique across
		/// all of its parts. Otherwise two parts would declare the same parameterless method and
		/// the build would fail.
		/// </summary>
		[Preserve]
		public static void Vine_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void Vine_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The inequality stub for Vine, following the same null, operator, invoker and two Invoke
		/// calls pattern as the equality stub just above.
		/// </summary>
		[Preserve]
		public static void Vine_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for VinePoint. The local cast and the Invoke calls are separate
		/// steps; removing either one drops that reference from this method body.
		/// </summary>
		[Preserve]
		public static void VinePoint_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void VinePoint_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void VinePoint_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolBase. The type arguments here are UnityEngine.Object, so
		/// this stub adds no ToolBase-specific instantiation.
		/// </summary>
		[Preserve]
		public static void ToolBase_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolBase_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolBase_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolController. A null first argument to Invoke stands for the
		/// missing instance, because the wrapped member is static.
		/// </summary>
		[Preserve]
		public static void ToolController_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolController_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolController_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolHotKey. The suffix op_Implicit is the runtime's name for the
		/// implicit conversion that the cast below selects.
		/// </summary>
		[Preserve]
		public static void ToolHotKey_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The equality stub for ToolHotKey. Its suffix op_Equality is the runtime name of the ==
		/// operator used in its body.
		/// </summary>
		[Preserve]
		public static void ToolHotKey_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The inequality stub for ToolHotKey. Its suffix op_Inequality is the runtime name of the
		/// != operator used in its body.
		/// </summary>
		[Preserve]
		public static void ToolHotKey_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for AchievementManager. Two nulls, or a null and a destroyed object,
		/// are the cases where these operators differ from plain reference checks.
		/// </summary>
		[Preserve]
		public static void AchievementManager_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AchievementManager_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AchievementManager_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for AchievementTrigger. It uses the same single-operand invoker
		/// shape as every other _op_Implicit stub here.
		/// </summary>
		[Preserve]
		public static void AchievementTrigger_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AchievementTrigger_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void AchievementTrigger_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for EndingCompleteAchievement. Without Preserve, stripping may drop
		/// this method, because nothing shown calls it.
		/// </summary>
		[Preserve]
		public static void EndingCompleteAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void EndingCompleteAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void EndingCompleteAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for FallingMeshAchievement. The bool result of the cast is
		/// discarded; it never feeds the invoker, which gets its own copy of the null operand.
		/// </summary>
		[Preserve]
		public static void FallingMeshAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void FallingMeshAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void FallingMeshAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for GameAchievement. The invoker is built with a default constructor
		/// argument, so these stubs pass it nothing taken from the operator itself.
		/// </summary>
		[Preserve]
		public static void GameAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void GameAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void GameAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for OcarinaInteractionAchievement. The typed operand in the first
		/// Invoke call is the only difference from the target-only call after it.
		/// </summary>
		[Preserve]
		public static void OcarinaInteractionAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void OcarinaInteractionAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void OcarinaInteractionAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolClearAchievement. It repeats the shape of the other
		/// conversion stubs, so edits made to one of them would also have to be made here to stay
		/// consistent.
		/// </summary>
		[Preserve]
		public static void ToolClearAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolClearAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolClearAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for ToolUseAchievement. Its operand is UnityEngine.Object, so the
		/// check behind the cast also treats destroyed objects as false.
		/// </summary>
		[Preserve]
		public static void ToolUseAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolUseAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void ToolUseAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for TypewriterClickAchievement. None of these statements can observe
		/// a live object, because t0 is always null.
		/// </summary>
		[Preserve]
		public static void TypewriterClickAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void TypewriterClickAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void TypewriterClickAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The conversion stub for WithoutHintAchievement. This is the last set of three:
		/// conversion, ==, then !=.
		/// </summary>
		[Preserve]
		public static void WithoutHintAchievement_op_Implicit()
		{
			UnityEngine.Object t0 = default;
			_ = (bool)t0;
			StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0);
			invoker.Invoke(null);
		}

		[Preserve]
		public static void WithoutHintAchievement_op_Equality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 == t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The final inequality stub. With both locals null, != yields false, and its invoker is
		/// the same closed three-argument type as in every _op_Equality and _op_Inequality stub
		/// above.
		/// </summary>
		[Preserve]
		public static void WithoutHintAchievement_op_Inequality()
		{
			UnityEngine.Object t0 = default;
			UnityEngine.Object t1 = default;
			_ = t0 != t1;
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
			invoker.Invoke(null, t0, t1);
			invoker.Invoke(null);
		}

	}
}
