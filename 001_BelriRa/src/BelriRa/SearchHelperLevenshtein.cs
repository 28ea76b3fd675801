/*
 * Ranks a list of objects against a free-text query by reading the public properties named by the
 * caller through reflection and comparing them with the query as normalized text. Search builds
 * one string getter per property name and normalizes the query once, then scores every item
 * through CalculateScore. CalculateScore normalizes each property value and takes the lowest score
 * that CompareTokens gives across the properties. CompareTokens adds up one CompareSingleToken
 * score per query word, where an exact Contains or StartsWith hit costs 0 and a Levenshtein match
 * within maxDistance costs distance plus 10. Items with no match are dropped, and the rest are
 * sorted with the lowest score first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace BelriRa
{
    public static class SearchHelperLevenshtein
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> Search<T>(
            List<T> items,
            string query,
            SearchMode mode,
            List<string> fieldNames,
            int maxDistance = 2,
            int take = 20)
        {
            // A null list gives an empty result. A query that is empty or only whitespace skips
            // scoring and returns the first take items in their input order.
            if (items == null)
                return new List<T>();

            if (string.IsNullOrWhiteSpace(query))
            {
                return items
                    .Take(take)
                    .ToList();
            }

            // Property names that are blank or not found are dropped. If none are left, nothing
            // can be scored, so the result is empty.
            if (fieldNames == null || fieldNames.Count == 0)
                return new List<T>();

            // 🔥 Полям указанным по имени (analog reflection selector)
            var fields = fieldNames
                .Select(name => GetFieldSelector<T>(name))
                .Where(x => x != null)
                .ToArray();

            if (fields.Length == 0)
                return new List<T>();

            string normalizedQuery = Normalize(query);

            // int.MaxValue is the "no match" marker used all the way through the scoring chain.
            // Enumerable.OrderBy is a stable sort, so items with equal scores keep their input
            // order.
            var results = items
                .Select(item => new
                {
                    Item = item,
                    Score = CalculateScore(
                        item,
                        normalizedQuery,
                        mode,
                        fields,
                        maxDistance)
                })
                .Where(x => x.Score < int.MaxValue)
                .OrderBy(x => x.Score)
                .Take(take)
                .Select(x => x.Item)
                .ToList();

            return results;
        }

        #region Core Engine

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CalculateScore<T>(
            T item,
            string normalizedQuery,
            SearchMode mode,
            Func<T, string>[] fields,
            int maxDistance)
        {
            // Starts at the "no match" marker. A single property that matches is enough to give
            // the item a real score.
            int bestScore = int.MaxValue;

            foreach (var field in fields)
            {
                string fieldValue = Normalize(field(item));

                int score = CompareTokens(
                    fieldValue,
                    normalizedQuery,
                    mode,
                    maxDistance);

                if (score < bestScore)
                    bestScore = score;
            }

            return bestScore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareTokens(
            string value,
            string query,
            SearchMode mode,
            int maxDistance)
        {
            // An empty property value cannot match any query token.
            if (string.IsNullOrWhiteSpace(value))
                return int.MaxValue;

            // The query is split only on spaces, and Normalize has already lowercased it. A query
            // that normalizes to no tokens leaves totalScore at 0, so every non-empty value then
            // scores as a perfect match.
            var queryTokens = query.Split(
                new[] { ' ' },
                StringSplitOptions.RemoveEmptyEntries);

            int totalScore = 0;

            foreach (var qToken in queryTokens)
            {
                int tokenScore = CompareSingleToken(
                    value,
                    qToken,
                    mode,
                    maxDistance);

                // Every query token must match. One token that fails rejects the whole property
                // value.
                if (tokenScore == int.MaxValue)
                    return int.MaxValue;

                // Example: the value "black cat" and the query "cat blak" in Contains mode. "cat"
                // is a substring and scores 0. "blak" is not, but it is one edit from "black" and
                // scores 11. The total is 11.
                totalScore += tokenScore;
            }

            return totalScore;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareSingleToken(
            string fieldValue,
            string queryToken,
            SearchMode mode,
            int maxDistance)
        {
            // Contains всегда максимально выгоден
            if (mode == SearchMode.Contains)
            {
                // This is a raw substring test against the whole value, so a token can match
                // across a space. If it fails, the Levenshtein fallback below still runs.
                if (fieldValue.Contains(queryToken))
                    return 0;
            }

            // StartsWith
            if (mode == SearchMode.StartsWith)
            {
                // Here a token only counts as a hit when it is the prefix of a single
                // space-separated word.
                if (StartsWithAnyWord(fieldValue, queryToken))
                    return 0;
            }

            // Levenshtein — ТОЛЬКО как финальный fallback
            int distance = MinLevenshtein(fieldValue, queryToken);

            // Adding 10 keeps every fuzzy match ranked below an exact match of the same token. For
            // example, distance 2 becomes a score of 12.
            if (distance <= maxDistance)
                return distance + 10;

            return int.MaxValue;
        }
        #endregion

        #region Matching Logic

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Func<T, string> GetFieldSelector<T>(string fieldName)
        {
            if (string.IsNullOrWhiteSpace(fieldName))
                return null;

            // The property name is matched without regard to case, and only public instance
            // properties are searched. Fields and static members are not found.
            var prop = typeof(T).GetProperty(
                fieldName,
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.IgnoreCase);

            if (prop == null)
                return null;

            // The returned getter turns a null item or a null property value into "", which
            // CompareTokens then treats as no match. Any other value goes through ToString.
            return item =>
            {
                if (item == null)
                    return "";

                var value = prop.GetValue(item, null);

                if (value == null)
                    return "";

                return value.ToString();
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchAllTokens(
            string value,
            string query,
            SearchMode mode,
            int maxDistance)
        {
            // This is the yes/no form of CompareTokens and uses the same rules. Every token must
            // pass an exact test for the mode or the Levenshtein fallback, but no score is
            // produced.
            if (string.IsNullOrWhiteSpace(value))
                return false;

            var queryTokens = query.Split(
                new[] { ' ' },
                StringSplitOptions.RemoveEmptyEntries);

            foreach (var qToken in queryTokens)
            {
                bool tokenMatches = false;

                if (mode == SearchMode.StartsWith)
                    tokenMatches = StartsWithAnyWord(value, qToken);

                else if (mode == SearchMode.Contains)
                    tokenMatches = value.Contains(qToken);

                // FUZZY всегда как fallback
                if (!tokenMatches)
                    tokenMatches = MinLevenshtein(value, qToken) <= maxDistance;

                if (!tokenMatches)
                    return false;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool StartsWithAnyWord(string value, string token)
        {
            // Splitting only on spaces means that punctuation stays attached to words. StartsWith
            // with no comparison argument uses the current culture.
            var words = value.Split(
                new[] { ' ' },
                StringSplitOptions.RemoveEmptyEntries);

            foreach (var word in words)
            {
                if (word.StartsWith(token))
                    return true;
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int MinLevenshtein(string value, string token)
        {
            var words = value.Split(
                new[] { ' ' },
                StringSplitOptions.RemoveEmptyEntries);

            // A value with no words leaves min at int.MaxValue, which is always larger than any
            // maxDistance.
            int min = int.MaxValue;

            foreach (var word in words)
            {
                int dist = LevenshteinDistance(word, token);
                if (dist < min)
                    min = dist;
            }

            return min;
        }

        #endregion

        #region Levenshtein

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int LevenshteinDistance(string a, string b)
        {
            if (a == null) a = "";
            if (b == null) b = "";

            // dp[i, j] holds the edit distance between the first i characters of a and the first j
            // characters of b. Row 0 and column 0 are the cost of building from the empty string.
            var dp = new int[a.Length + 1, b.Length + 1];

            for (int i = 0; i <= a.Length; i++)
                dp[i, 0] = i;

            for (int j = 0; j <= b.Length; j++)
                dp[0, j] = j;

            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    // Each cell takes the cheapest of three moves: deleting, inserting, or
                    // substituting, where a substitution is free if the characters are equal. For
                    // example, "kitten" to "sitting" gives 3.
                    int cost = a[i - 1] == b[j - 1] ? 0 : 1;

                    int del = dp[i - 1, j] + 1;
                    int ins = dp[i, j - 1] + 1;
                    int sub = dp[i - 1, j - 1] + cost;

                    dp[i, j] = Math.Min(Math.Min(del, ins), sub);
                }
            }

            return dp[a.Length, b.Length];
        }

        #endregion

        #region Normalization

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Normalize(string value)
        {
            // Blank input becomes "". CompareTokens then rejects it as a field value.
            if (string.IsNullOrWhiteSpace(value))
                return "";

            // ToLower uses the current culture, and Trim removes whitespace at the ends only.
            // Inner spaces are kept because the later steps split on them.
            value = value.ToLower().Trim();

            var map = new Dictionary<string, string>
    {
        // ё / е
        { "ё", "е" },

        // й / и
        { "й", "и" },

        // ь / ъ / й странные
        { "ь", "" },
        { "ъ", "" },

        // hard / soft confusion
        { "щ", "ш" },
        { "ы", "и" },

        // w / v
        { "w", "v" },

        // ee / ие
        { "ee", "ie" },
        { "ее", "ие" },

        // ya / я
        { "я", "я" },
        { "ya", "я" },

        // yu / ю
        { "ю", "ю" },
        { "yu", "ю" },

        // kh / х
        { "х", "x" },
        { "kh", "x" },

        // ts / ц
        { "ц", "ц" },
        { "ts", "ц" },

        // ch / ч
        { "ч", "ч" },
        { "ch", "ч" }
    };

            var sb = new StringBuilder();

            int i = 0;
            // The text is read one character at a time. Each character is looked up as a
            // one-character string, and then either replaced by its mapped text (which can be
            // empty, which drops it) or copied as is.
            while (i < value.Length)
            {
                var ch = value[i].ToString();

                if (map.ContainsKey(ch))
                    sb.Append(map[ch]);
                else
                    sb.Append(ch);

                i++;
            }

            var result = sb.ToString();

            // убираем повторяющиеся буквы: ннн -> н
            result = CollapseRepeatedChars(result);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CollapseRepeatedChars(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;

            var sb = new StringBuilder();

            // Only consecutive duplicates are removed, so "aabba" becomes "aba". The comparison is
            // case-sensitive, but the input is already lowercase.
            char prev = input[0];
            sb.Append(prev);

            for (int i = 1; i < input.Length; i++)
            {
                if (input[i] != prev)
                {
                    sb.Append(input[i]);
                    prev = input[i];
                }
            }

            return sb.ToString();
        }
        #endregion
    }
}
