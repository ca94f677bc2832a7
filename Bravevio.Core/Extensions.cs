/*
 * Provides LINQ-style extensions: ForEach and AddRange, which treat a null sequence or a null
 * action as nothing to do; an enum GetText shortcut to EnumTextAttribute; and three joins.
 * LeftOuterJoin and LeftOuterJoinStruct run GroupJoin and then SelectMany over DefaultIfEmpty, so
 * each outer element yields one result per matching inner element, or exactly one result with the
 * given default when none matches. For example, outer keys 1 and 2 with inner items 1a and 1b give
 * (1, a), (1, b), (2, default). The struct variant lifts inner values to Nullable so that its
 * default can be null. FullOuterJoin also emits the right-only keys after the left pass. A null
 * comparer means EqualityComparer default in every join.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bravevio.Core
{
    /// <summary>
    /// 拡張メソッド
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// <seealso cref="IEnumerable{T}"/>.ForEach(<seealso cref="Action{T}"/>)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(
            this IEnumerable<T> source,
            Action<T> action)
        {
            // A null source is replaced by an empty sequence, so the call does nothing. AddRange
            // relies on this to accept a null items argument, but its target must be non-null
            // whenever items has elements.
            foreach (var item in source ?? Enumerable.Empty<T>())
            {
                // A null action still walks the whole sequence, which forces any deferred query,
                // but invokes nothing.
                action?.Invoke(item);
            }
        }

        /// <summary>
        /// <seealso cref="IEnumerable{T}"/>.ForEach(<seealso cref="Action{T, int}"/>)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(
            this IEnumerable<T> source,
            Action<T, int> action)
        {
            // The index counts from 0 in enumeration order and is incremented after each call, so
            // items a, b and c receive 0, 1 and 2.
            var index = 0;
            foreach (var item in source ?? Enumerable.Empty<T>())
            {
                action?.Invoke(item, index++);
            }
        }

        /// <summary>
        /// 列挙体の値に付与されている文字列を取得する（<see cref="EnumTextAttribute.GetText(Enum)"/>）
        /// </summary>
        /// <param name="value">Enum</param>
        /// <returns>Enum値に付与されている文字列</returns>
        public static string GetText(this Enum value) =>
            EnumTextAttribute.GetText(value);

        /// <summary>
        /// <seealso cref="ICollection{T}"/>へのまとめた追加
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="items"></param>
        public static void AddRange<T>(
            this ICollection<T> source,
            IEnumerable<T> items) =>
            items.ForEach(
                item => source.Add(item));

        /// <summary>
        /// <seealso cref="IEnumerable{TOuter}"/>.LeftOuterJoin(<seealso cref="IEnumerable{TInner}"/>, <seealso cref="Func{TOuter, TInner, TResult}"/>)
        /// </summary>
        /// <typeparam name="TOuter"></typeparam>
        /// <typeparam name="TInner"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="outer"></param>
        /// <param name="inner"></param>
        /// <param name="outerKeySelector"></param>
        /// <param name="innerKeySelector"></param>
        /// <param name="resultSelector"></param>
        /// <param name="innerDefaultValue"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        public static IEnumerable<TResult> LeftOuterJoin<TOuter, TInner, TKey, TResult>(
            this IEnumerable<TOuter> outer,
            IEnumerable<TInner> inner,
            Func<TOuter, TKey> outerKeySelector,
            Func<TInner, TKey> innerKeySelector,
            Func<TOuter, TInner, TResult> resultSelector,
            TInner innerDefaultValue = default,
            IEqualityComparer<TKey> comparer = null) =>
            outer
            .GroupJoin(
                inner: inner,
                outerKeySelector: outerKeySelector,
                innerKeySelector: innerKeySelector,
                resultSelector: (left, rights) => new { Outer = left, Inners = rights },
                comparer: comparer ?? EqualityComparer<TKey>.Default)
            .SelectMany(
                item => item.Inners.DefaultIfEmpty(innerDefaultValue),
                (item, right) => resultSelector.Invoke(item.Outer, right));

        /// <summary>
        /// <seealso cref="IEnumerable{TOuter}"/>.LeftOuterJoinStruct(<seealso cref="IEnumerable{TInner}"/>, <seealso cref="Func{TOuter, TInner, TResult}"/>)
        /// </summary>
        /// <typeparam name="TOuter">第一シーケンスの要素の型。</typeparam>
        /// <typeparam name="TInner">第 2 シーケンスの要素値構造体の型（null 非許容となっている）。</typeparam>
        /// <typeparam name="TKey">キーセレクター関数によって返されるキーの型。</typeparam>
        /// <typeparam name="TResult">結果セレクター関数によって返される結果要素の型。</typeparam>
        /// <param name="outer">結合する最初のシーケンス。</param>
        /// <param name="inner">結合する 2 番目のシーケンス。</param>
        /// <param name="outerKeySelector">最初のシーケンスの各要素からキーを抽出する関数。</param>
        /// <param name="innerKeySelector">2 番目のシーケンスの各要素からキーを抽出する関数。</param>
        /// <param name="resultSelector">一致する要素を持つ最初のシーケンスの各要素から結果要素を作成するために使用する関数。</param>
        /// <param name="innerDefaultValue">innerに存在しないキーであった際の初期値（structのNullableでなければならない）</param>
        /// <param name="comparer">キーを比較するために使用する <see cref="IEqualityComparer{T}"/>。</param>
        /// <returns>外部シーケンスの各要素に対して生成された結果要素のコレクションであり、このコレクションには、LINQ と同じ方法で、その外部要素に照合する内部シーケンスの要素が設定されます。</returns>
        public static IEnumerable<TResult> LeftOuterJoinStruct<TOuter, TInner, TKey, TResult>(
            this IEnumerable<TOuter> outer,
            IEnumerable<TInner> inner,
            Func<TOuter, TKey> outerKeySelector,
            Func<TInner, TKey> innerKeySelector,
            Func<TOuter, TInner?, TResult> resultSelector,
            TInner? innerDefaultValue = null,
            IEqualityComparer<TKey> comparer = null)
            where TInner : struct =>
            outer
            .GroupJoin(
                inner: inner,
                outerKeySelector: outerKeySelector,
                innerKeySelector: innerKeySelector,
                resultSelector: (left, rights) => new { Outer = left, Inners = rights },
                comparer: comparer ?? EqualityComparer<TKey>.Default)
            .SelectMany(
                item => item.Inners.OfType<TInner?>().DefaultIfEmpty(innerDefaultValue),
                (item, right) => resultSelector.Invoke(item.Outer, right));

        /// <summary>
        /// <seealso cref="IEnumerable{TLeft}"/>.FullOuterJoin(<seealso cref="IEnumerable{TInner}"/>, <seealso cref="Func{TOuter, TInner, TResult}"/>)
        /// </summary>
        public static IEnumerable<TResult> FullOuterJoin<TLeft, TRight, TKey, TResult>(
            this IEnumerable<TLeft> left,
            IEnumerable<TRight> right,
            Func<TLeft, TKey> leftKeySelector,
            Func<TRight, TKey> rightKeySelector,
            Func<TKey, TLeft, TRight, TResult> resultSelector,
            TLeft defaultLeft = default,
            TRight defaultRight = default,
            IEqualityComparer<TKey> comparer = null)
        {
            // 一回しか処理しないので遅延実行する
            return FullOuterJoinIterator(left, right, leftKeySelector, rightKeySelector, resultSelector, defaultLeft, defaultRight, comparer);
        }

        /// <summary>
        /// Holds the iterator body for FullOuterJoin. Nothing here runs until the result is first
        /// enumerated, and each new enumeration rebuilds the lookup and rereads both sources.
        /// </summary>
        private static IEnumerable<TResult> FullOuterJoinIterator<TLeft, TRight, TKey, TResult>(
            this IEnumerable<TLeft> left,
            IEnumerable<TRight> right,
            Func<TLeft, TKey> leftKeySelector,
            Func<TRight, TKey> rightKeySelector,
            Func<TKey, TLeft, TRight, TResult> resultSelector,
            TLeft defaultLeft,
            TRight defaultRight,
            IEqualityComparer<TKey> comparer)
        {
            // Materialises the whole right sequence once, grouped by key. It uses the same
            // comparer as usedKeys so that both passes agree on which keys are equal; a null
            // comparer gives default equality in both.
            var rightLookup = right.ToLookup(rightKeySelector, comparer);
            var usedKeys = new HashSet<TKey>(comparer);

            foreach (var leftItem in left)
            {
                var key = leftKeySelector(leftItem);
                // Recording every left key lets the second pass skip the right groups already
                // emitted. Duplicate left keys do no harm, because HashSet.Add ignores repeats.
                usedKeys.Add(key);

                // The lookup returns an empty group for an unknown key, so DefaultIfEmpty yields
                // one row with defaultRight. A key that matches several right items yields one row
                // per item, and every left item with that key repeats those rows.
                foreach (var rightItem in rightLookup[key].DefaultIfEmpty(defaultRight))
                {
                    yield return resultSelector(key, leftItem, rightItem);
                }
            }

            // The second pass emits the right items whose key no left element produced, each
            // paired with defaultLeft. For example, left keys 1 and 2 with right keys 2 and 3 give
            // (1, left1, defaultRight), (2, left2, right2), then (3, defaultLeft, right3).
            foreach (var group in rightLookup)
            {
                if (usedKeys.Contains(group.Key))
                {
                    continue;
                }

                foreach (var rightItem in group)
                {
                    yield return resultSelector(group.Key, defaultLeft, rightItem);
                }
            }
        }
    }
}
