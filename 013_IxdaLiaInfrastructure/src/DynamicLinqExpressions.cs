/*
 * Builds Func<T,bool> expression trees so predicates can be composed at run time: True and False
 * give constant seeds, and And and Or join two predicates into one lambda over the first one's
 * parameter. An And chain is usually started from True and an Or chain from False, since those
 * constants leave the combined result unchanged.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

/*https://stackoverflow.com/questions/457316/combining-two-expressions-expressionfunct-bool*/

namespace IxdaLia.Infrastructure
{
    public static class DynamicLinqExpressions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Expression<Func<T, bool>> True<T>()
        {
            var param = Expression.Parameter(typeof (T), "d");

            return Expression.Lambda<Func<T, bool>>(Expression.Constant(true, typeof (bool)), param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Expression<Func<T, bool>> False<T>()
        {
            var param = Expression.Parameter(typeof (T), "d");

            return Expression.Lambda<Func<T, bool>>(Expression.Constant(false, typeof (bool)), param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,
                                                      Expression<Func<T, bool>> expr2)
        {
            // Instead of rewriting expr2's parameter, expr2 is wrapped in an invocation fed
            // expr1's parameter, so the combined lambda has a single parameter.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            // Expression.Or and Expression.And are the non-short-circuit operators, so for bool
            // operands both sides are evaluated.
            return Expression.Lambda<Func<T, bool>>(Expression.Or(expr1.Body, invokedExpr), expr1.Parameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                       Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.And(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
