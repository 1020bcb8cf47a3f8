/*
 * Keeps UnityEngine.Object's equality, inequality and implicit bool operators in the build,
 * together with the StaticFunctionInvoker generic forms that wrap them, under a list of type-based
 * labels. Every method carries Unity's PreserveAttribute, so the managed code stripper keeps it
 * even when nothing calls it. This gives an ahead-of-time build concrete uses of those operators
 * and generic instantiations. Each body evaluates one operator on default values and discards the
 * result, then builds an invoker with matching type arguments and calls two of its Invoke
 * overloads. The methods share no state and need no call order, and the label in a method's name
 * never changes its body, since every operand is typed as UnityEngine.Object.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	[UnityEngine.Scripting.PreserveAttribute]
	public partial class AotStubs
	{
		/// <summary>
		/// Although it is labelled with a type name, this stub compares two operands typed as
		/// UnityEngine.Object, so it reaches the base class's == overload and not any operator a
		/// derived type might declare.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void DustVFX_op_Equality()
		{
			// default(UnityEngine.Object) is null for this reference type, so both operands in
			// this stub start as null.
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// The comparison is stored in an unused local because C# does not accept a bare ==
			// expression as a statement. With two nulls, Unity's overload yields true.
			var result = instance == rightInstance;
			// The type arguments follow the operator's signature in order: left operand, right
			// operand, then the bool result.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Two Invoke overloads are referenced here. This call passes the typed operands after
			// a null first argument, and the next call passes only that null.
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Mirrors the equality stub with != in place of ==. The operands, invoker type arguments
		/// and Invoke calls are unchanged.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void DustVFX_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// With both operands null, != evaluates to false, the negation of the true produced by
			// the equality stub above.
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stubs take a single operand, so they declare one local where the comparison
		/// stubs declare two.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void InkShakeSFX_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			// The (bool) cast selects UnityEngine.Object's implicit bool operator. For the null
			// default it returns false, just as it would for a destroyed object.
			var result = (bool)instance;
			// One operand and a bool result give this invoker two type arguments instead of the
			// three used by the comparison stubs.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			// The single-argument Invoke call ends the conversion stub. Nothing reads its result
			// or the invoker after it.
			invoker.Invoke(null);
		}

		/// <summary>
		/// Same shape as the DustVFX equality stub. The distinct name adds one more preserved entry
		/// that references the identical == overload.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void InkShakeSFX_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// Swapping the operands would change nothing here, because both are null and the
			// result stays true.
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			// This call passes only null, so an overload that accepts a single argument must
			// exist. A change to the invoker's Invoke signatures would stop this line from
			// compiling.
			invoker.Invoke(null);
		}

		/// <summary>
		/// The inequality stub for the InkShakeSFX label follows the same steps as every other !=
		/// stub in this class.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void InkShakeSFX_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// Two null operands give false here, because != is the exact negation of == for
			// UnityEngine.Object.
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The PlayParticle label gets all three stubs: conversion, equality and inequality. Each
		/// is standalone, with its own locals.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void PlayParticle_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			// The cast on null gives false. The local exists only so the conversion appears as a
			// statement.
			var result = (bool)instance;
			// The constructor receives null, and nothing in this method reads the invoker back
			// apart from the two Invoke calls.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for the PlayParticle label. It matches the other == stubs step for step.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void PlayParticle_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// Both operands come from default, so the comparison is null against null and
			// evaluates to true.
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the PlayParticle label. It differs from the equality stub only in
		/// its operator.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void PlayParticle_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			// The invoker's generic arguments are the same for == and !=, since both operators
			// take two UnityEngine.Object values and return bool.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the PlayParticleByEvent label. Its body matches the PlayParticle one
		/// exactly.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void PlayParticleByEvent_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			// A null instance here yields false through the implicit bool operator, not a null
			// reference exception, because the operator handles null itself.
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for the PlayParticleByEvent label, with the same locals, invoker and two
		/// calls.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void PlayParticleByEvent_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The first argument is null while the operands follow it, so the typed overload is
			// reached with no instance in that first position.
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the PlayParticleByEvent label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void PlayParticleByEvent_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// != on the two null defaults evaluates to false.
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the SnowGlobeVFX label. Only the method name sets it apart from the
		/// other conversion stubs.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void SnowGlobeVFX_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// The typed overload takes the lone operand after the null first argument. The untyped
			// call follows it on the next line.
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for the SnowGlobeVFX label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void SnowGlobeVFX_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// Null compared with null gives true through Unity's overloaded ==.
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the SnowGlobeVFX label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void SnowGlobeVFX_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			// The type arguments again list two UnityEngine.Object operands and a bool return, in
			// parameter order.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// The long method name is only a label. Renaming it would not change which operator is
		/// kept, since the body names no type taken from it.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_AlphaMaskSpriteSortingOrderController_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			// The cast goes through UnityEngine.Object's operator, so this stub shares its
			// operator with every other conversion stub in the class.
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the same long label, built exactly like the shorter-named ones.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_AlphaMaskSpriteSortingOrderController_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// The result, true for two nulls, is discarded once the expression has been evaluated.
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the same label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_AlphaMaskSpriteSortingOrderController_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the next long label. Its locals and calls are identical to the one
		/// above.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_DayNightTransition_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for this label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_DayNightTransition_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			// The operands are independent defaults, and neither is assigned again before the
			// comparison.
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for this label, evaluating to false on its null operands.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_DayNightTransition_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the next long label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_PlayerController_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			// The invoker is typed as taking a UnityEngine.Object and returning bool, which
			// matches the conversion's input and output.
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for this label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_PlayerController_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for this label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_PlayerController_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the next long label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_SortingOrderController_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for this label, same steps as the rest.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_SortingOrderController_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for this label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Talroza_SpriteAlphaMask_Showcase_SortingOrderController_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the ObjectImageCapture_CaptureController label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void ObjectImageCapture_CaptureController_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label. The comparison and the invoker do not depend on each
		/// other, so their order carries no meaning.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void ObjectImageCapture_CaptureController_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void ObjectImageCapture_CaptureController_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the ObjectImageCapture_CaptureSet label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void ObjectImageCapture_CaptureSet_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void ObjectImageCapture_CaptureSet_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void ObjectImageCapture_CaptureSet_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the Localization_LocalizationFontInfo label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizationFontInfo_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizationFontInfo_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizationFontInfo_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the Localization_LocalizationManager label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizationManager_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizationManager_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizationManager_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the Localization_LocalizedText label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizedText_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizedText_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_LocalizedText_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the Localization_RuntimeLocalizedText label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_RuntimeLocalizedText_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_RuntimeLocalizedText_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Localization_RuntimeLocalizedText_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the CustomUtils_IngameScreenCapture label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void CustomUtils_IngameScreenCapture_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void CustomUtils_IngameScreenCapture_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void CustomUtils_IngameScreenCapture_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the QuaneRio_Unity_TextExtension label. As elsewhere, the body
		/// depends only on UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void QuaneRio_Unity_TextExtension_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void QuaneRio_Unity_TextExtension_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void QuaneRio_Unity_TextExtension_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the Antique_UI_SoftMask_SoftMaskableCustom label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Antique_UI_SoftMask_SoftMaskableCustom_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Antique_UI_SoftMask_SoftMaskableCustom_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Antique_UI_SoftMask_SoftMaskableCustom_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Conversion stub for the Antique_UI_SoftMask_SoftMaskCustom label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Antique_UI_SoftMask_SoftMaskCustom_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Equality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Antique_UI_SoftMask_SoftMaskCustom_op_Equality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance == rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for that label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Antique_UI_SoftMask_SoftMaskCustom_op_Inequality()
		{
			var instance = default(UnityEngine.Object);
			var rightInstance = default(UnityEngine.Object);
			var result = instance != rightInstance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance, rightInstance);
			invoker.Invoke(null);
		}

		/// <summary>
		/// This is the last stub in the class part and uses the same conversion pattern: the null
		/// default gives false, and the two Invoke calls follow the cast.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void POP_Sound_AudioEvent_op_Implicit()
		{
			var instance = default(UnityEngine.Object);
			var result = (bool)instance;
			var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			invoker.Invoke(null, instance);
			// The one-argument Invoke call closes the stub. The method returns nothing and leaves
			// no state behind.
			invoker.Invoke(null);
		}
	}
}
