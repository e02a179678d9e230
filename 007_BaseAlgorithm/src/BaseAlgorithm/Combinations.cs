/*
 * Lists every m-element subset of a list, in lexicographic index order and without recursion. The
 * private generator yields sorted index arrays, and the public generic method maps each one onto
 * the list's items.
 */
using System.Collections.Generic;
using System;

namespace BaseAlgorithm
{
    static class Combinations
    {
        /// <summary>
        /// Each stack entry holds the next value to try at one position, and its depth gives that
        /// position. A pop resumes there and fills the positions to its right with rising values.
        /// For m=2 and n=3 it yields {0,1}, {0,2} and {1,2}.
        /// </summary>
        private static IEnumerable<int[]> CombinationsRosettaWoRecursion(int m, int n)
        {
            int[] result = new int[m];
            Stack<int> stack = new Stack<int>(m);
            stack.Push(0);
            while (stack.Count > 0)
            {
                int index = stack.Count - 1;
                int value = stack.Pop();
                while (value < n)
                {
                    result[index++] = value++;
                    stack.Push(value);
                    if (index == m)
                    {
                        // Cloned because result is overwritten as the search goes on.
                        yield return (int[])result.Clone();
                        break;
                    }
                }
            }
        }

        public static IEnumerable<T[]> CombinationsRosettaWoRecursion<T>(List<T> array, int m)
        {
            // Rejects a list with fewer than m items and any m below 1, so the generator is always
            // asked for at least one position.
            if (array.Count < m)
                throw new ArgumentException("Kombinasyonu hesaplanacak listenin eleman sayısı yetersiz.(" + array.Count.ToString() + "," + m.ToString() + ")");

            if (m < 1)
                throw new ArgumentException("Kombinasyon hesaplamasında n değeri 1 den küçük olamaz");

            T[] result = new T[m];
            foreach (int[] j in CombinationsRosettaWoRecursion(m, array.Count))
            {
                for (int i = 0; i < m; i++)
                {
                    result[i] = array[j[i]];
                }
                yield return result;
            }
        }
    }
}
