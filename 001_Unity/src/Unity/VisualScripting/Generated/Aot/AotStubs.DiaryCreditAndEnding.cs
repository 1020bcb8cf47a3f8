/*
 * This class is used to provide necessary information to AOT compiler when compiling using IL2CPP;
 * While compiling, AOT compiler reads this class but doesn't create any instance of it.
 * Each stub references an operator together with the invoker type used to call it,
 * so the required generic instantiations are generated for runtime use.
 */

using System.Reflection;
using UnityEngine;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        [Preserve]
        public static void DiaryAnimation_op_Inequality()
        {
            // `Object` binds to UnityEngine.Object, since UnityEngine is imported and System is
            // not. The null initializers only satisfy C#'s definite-assignment rule, so the
            // operands can be read on the next line.
            Object a = null, b = null;
            // A comparison on its own is not a legal C# statement, so the value is assigned to a
            // local. That assignment makes the compiler emit a call to UnityEngine.Object's
            // overloaded inequality operator. With both operands null, as here, it evaluates to
            // false.
            var result = a != b;
            // The type arguments mirror the operator's signature: the two operand types, then the
            // bool it returns. Casting null to MethodInfo gives the argument that static type, so
            // overload resolution binds the constructor taking a MethodInfo.
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            // The first argument is the target, null because an operator is static and has no
            // instance. The operands follow in declaration order, a then b.
            functionInvoker.Invoke(null, a, b);
            // This call passes only the target, so a second call shape of Invoke is referenced for
            // the same closed invoker type, next to the one with explicit operands.
            functionInvoker.Invoke(null);
        }
        
        /// <summary>
        /// Each stub name is a prefix plus the CLR special name of an operator. op_Implicit,
        /// op_Equality and op_Inequality are the metadata names C# gives an implicit conversion, ==
        /// and !=.
        /// </summary>
        [Preserve]
        public static void PageAnimation_op_Implicit()
        {
            // Only one operand is declared because a conversion operator takes a single argument.
            Object a = null;
            // The explicit cast syntax still binds UnityEngine.Object's implicit conversion to
            // bool, which is the operator referenced here; a null operand yields false. If a were
            // typed as System.Object, the same cast would compile as an unboxing conversion and no
            // longer reference this operator.
            var result = (bool)a;
            // With one operand the invoker takes two type arguments: the operand type, then the
            // bool result. This matches the conversion's signature from Object to bool.
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            // Same calling pattern as the binary stubs: a null target, then the single operand.
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void PageAnimation_op_Equality()
        {
            Object a = null, b = null;
            // Both sides are statically typed as Object, so the overloaded equality operator is
            // bound rather than plain reference comparison. Under that overload two null operands
            // compare equal, so this evaluates to true.
            var result = a == b;
            // IL2CPP compiles ahead of time and cannot create new generic code at runtime. A
            // closed generic type like this one, with the value type bool as an argument, must
            // appear in compiled code before it can be used later.
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        /// <summary>
        /// Each stub is self-contained: it shares no fields or state with the others and needs no
        /// call order. Stubs can therefore be added or removed independently.
        /// </summary>
        [Preserve]
        public static void PageAnimation_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            // When adding a stub for another operator, set these type arguments to the operator's
            // parameter types followed by its return type. An instantiation with different
            // arguments is a different closed type and would not be the one prepared here.
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        /// <summary>
        /// Same shape as the implicit-conversion stub above. The operand is typed Object, so the
        /// conversion referenced is UnityEngine.Object's, whatever type the name prefix mentions.
        /// </summary>
        [Preserve]
        public static void DiaryBackButton_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryBackButton_op_Equality()
        {
            Object a = null, b = null;
            // `var` infers bool in every stub here, because the equality, inequality and
            // conversion operators on UnityEngine.Object all return bool.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryBackButton_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // Both Invoke calls go through the one invoker built on the line above; neither call's
            // return value is assigned.
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryBackgroundText_op_Implicit()
        {
            Object a = null;
            // A live object converts to true. Null, or an object already destroyed by Unity,
            // converts to false, which is why `if (obj)` works as an existence check on Unity
            // objects.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryBackgroundText_op_Equality()
        {
            Object a = null, b = null;
            // Worked case: with a null and b a live object, == would give false and != true. Here
            // both are null, so == gives true.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryBackgroundText_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }

        /// <summary>
        /// The operand's declared type decides which operator is bound. Retyping `a` in this method
        /// to a more specific class deriving from UnityEngine.Object would still bind the inherited
        /// operator, unless that class declares its own.
        /// </summary>
        [Preserve]
        public static void DiaryCompleteButton_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryCompleteButton_op_Equality()
        {
            Object a = null, b = null;
            // UnityEngine.Object's == treats a destroyed object as equal to null even though its
            // managed reference is still non-null. Referencing this overload is therefore not the
            // same as referencing object.ReferenceEquals.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryCompleteButton_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            // Exactly two operands follow the null target, one for each operand type argument
            // given to this invoker.
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryPageButton_op_Implicit()
        {
            Object a = null;
            // The conversion operator takes its operand by value and returns a new bool; nothing
            // is written back to `a`, so the local stays null after the cast.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryPageButton_op_Equality()
        {
            Object a = null, b = null;
            // Two null operands make this true. The stub depends only on the operator call being
            // emitted, not on the value that results.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryPageButton_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            // The invoker type here is the same closed type as in the equality stubs, since == and
            // != share the signature (Object, Object) -> bool.
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryPageNumber_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            // This is the same single-operand invoker type used by every op_Implicit stub in the
            // class, so each of these stubs references the one instantiation
            // StaticFunctionInvoker<Object, bool>.
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryPageNumber_op_Equality()
        {
            Object a = null, b = null;
            // For the equality stubs, swapping a and b makes no difference to which operator is
            // referenced: both have the same static type, so the same overload binds either way.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryPageNumber_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // Calling Invoke with the target alone gives no operands to the invoker; only the
            // reference to that overload is needed here.
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryTitle_op_Implicit()
        {
            Object a = null;
            // A cast inside a conditional, such as `if (a)`, would bind the same conversion; the
            // explicit cast only makes the operator call visible as a standalone expression.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void DiaryTitle_op_Equality()
        {
            Object a = null, b = null;
            // Because both operands are declared in one statement with the same type, they cannot
            // bind to different overloads; mixing an Object with a plain object would change which
            // operator C# selects.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void DiaryTitle_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // As in every binary stub, the second Invoke passes only the null target, which keeps
            // the two call shapes referenced for this invoker type.
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void Page_op_Implicit()
        {
            Object a = null;
            // Two casts over the same null local would give the same false; one cast is enough to
            // reference the conversion.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void Page_op_Equality()
        {
            Object a = null, b = null;
            // Equality here is the UnityEngine.Object overload. Each stub that repeats it under
            // another prefix references no new operator, because the bound method depends only on
            // Object.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void Page_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // With a and b both null, the preceding != gives false; that value affects nothing
            // later in the method.
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void Credit_op_Implicit()
        {
            Object a = null;
            // The cast binds the conversion the same way in every op_Implicit stub; the Credit
            // prefix does not change the operand's type.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void Credit_op_Equality()
        {
            Object a = null, b = null;
            var result = a == b;
            // The (MethodInfo) cast is needed in each stub: it fixes the constructor overload
            // whatever other constructors the invoker declares.
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void Credit_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditAntiqueObject_op_Implicit()
        {
            Object a = null;
            // Under UnityEngine.Object's conversion, an object destroyed earlier in the frame
            // already converts to false, so the result can differ from a plain null check on the
            // managed reference.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditAntiqueObject_op_Equality()
        {
            Object a = null, b = null;
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditAntiqueObject_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // The null target is consistent with the constructor receiving no method information;
            // the invoker's static type, not its contents, is what this stub establishes.
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditCursor_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditCursor_op_Equality()
        {
            Object a = null, b = null;
            // Equality and inequality always give opposite results for the same operands: two
            // nulls give true here and false in the matching inequality stub below.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditCursor_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        /// <summary>
        /// As in the other conversion stubs, the invoker's first type argument is the operand type
        /// and its last is the bool result.
        /// </summary>
        [Preserve]
        public static void CreditInteractionDetector_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditInteractionDetector_op_Equality()
        {
            Object a = null, b = null;
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditInteractionDetector_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // Each binary stub ends with the same two calls. Keeping both lets either call shape
            // be used on this invoker type at runtime.
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditLoopAudioPlayer_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditLoopAudioPlayer_op_Equality()
        {
            Object a = null, b = null;
            // The left and right operands may be in either order for equality. The result is
            // symmetric, so a null compared with a live object gives false whichever side it is
            // on.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditLoopAudioPlayer_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditLyrics_op_Implicit()
        {
            Object a = null;
            // The same conversion serves as the truth test of an Object anywhere a bool is
            // expected, such as in a condition or a logical operator.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditLyrics_op_Equality()
        {
            Object a = null, b = null;
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditLyrics_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // After this line, the method returns without keeping the invoker; nothing outlives
            // the call.
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditSFX_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void CreditSFX_op_Equality()
        {
            Object a = null, b = null;
            // The overload binds at compile time from the static types, so this stub references
            // the same method as every other op_Equality stub in the class.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void CreditSFX_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void EndingController_op_Implicit()
        {
            Object a = null;
            // A conversion stub and an equality stub differ only in operand count and operator. To
            // add one for another Object-derived type, copy the body unchanged and change only the
            // method name.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void EndingController_op_Equality()
        {
            Object a = null, b = null;
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void EndingController_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // The order here, build the invoker then call it, is needed only because Invoke is an
            // instance method; the operator expression above it stands on its own.
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void EndingIllustrations_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void EndingIllustrations_op_Equality()
        {
            Object a = null, b = null;
            // Comparing an object to itself gives true, and so do two nulls as here; the overload
            // first handles the null cases, then compares the underlying objects.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void EndingIllustrations_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void PrologueStory_op_Implicit()
        {
            Object a = null;
            // A null operand converts to false, so a condition built on this conversion skips its
            // body for missing or destroyed objects.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void PrologueStory_op_Equality()
        {
            Object a = null, b = null;
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void PrologueStory_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // Passing only the target still references this overload when the invoker carries two
            // operand type arguments; the call adds no further instantiation.
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void RotateKey_op_Implicit()
        {
            Object a = null;
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void RotateKey_op_Equality()
        {
            Object a = null, b = null;
            // Both nulls compare equal under this operator, so the result is true, the same value
            // every other equality stub here produces.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }
        
        [Preserve]
        public static void RotateKey_op_Inequality()
        {
            Object a = null, b = null;
            var result = a != b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void StageAvailableText_op_Implicit()
        {
            Object a = null;
            // The conversion binds as in the earlier op_Implicit stubs; this prefix introduces no
            // new operator or invoker type.
            var result = (bool)a;
            var functionInvoker = new StaticFunctionInvoker<Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a);
            functionInvoker.Invoke(null);
        }

        [Preserve]
        public static void StageAvailableText_op_Equality()
        {
            Object a = null, b = null;
            // Two null Objects give true here. The invoker below shares its closed type with every
            // equality and inequality stub above.
            var result = a == b;
            var functionInvoker = new StaticFunctionInvoker<Object, Object, bool>((MethodInfo)null);
            functionInvoker.Invoke(null, a, b);
            // As in the other binary stubs, this call with only the null target completes the pair
            // of Invoke references for this stub.
            functionInvoker.Invoke(null);
        }
    }
}
