/*
 * Finds the indices of absorption valleys in a spectrum in two passes. The first pass keeps each
 * point at or below maxDepth that has no strictly lower value within minDistance on either side.
 * The second pass measures each candidate's width at half its depth below the highest point in
 * that same window. It keeps only candidates whose width lies within [minWidth, maxWidth].
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UV_TransmittanceMeter.Tool
{
    /// <summary>
    /// 吸收谷检测工具 - 纯C#实现
    /// 基于局部最小值和位置过滤检测UV/VIS光谱中的吸收谷
    /// </summary>
    public class AbsorptionValleyFinder
    {
        /// <summary>
        /// 检测吸收谷
        /// </summary>
        /// <param name="data">数据序列</param>
        /// <param name="maxDepth">允许的最大谷底值（大于此值的点不作为候选）</param>
        /// <param name="minDistance">局部最小值判定及邻域的半径</param>
        /// <param name="minWidth">最小谷宽度</param>
        /// <param name="maxWidth">最大谷宽度</param>
        /// <returns>吸收谷的索引列表</returns>
        public static List<int> FindValleys(float[] data, 
                                            float maxDepth = 1.0f, 
                                            int minDistance = 1, 
                                            int minWidth = 1, 
                                            int maxWidth = int.MaxValue)
        {
            // Null or empty input returns an empty list rather than throwing.
            if (data == null || data.Length == 0)
                return new List<int>();

            int n = data.Length;
            var localMinIndices = new List<int>();

            // 第一步: 找所有局部最小值
            for (int i = 0; i < n; i++)
            {
                // 应用最大深度过滤
                if (data[i] > maxDepth)
                    continue;

                bool isLocalMin = true;

                // 检查左侧
                int leftStart = Math.Max(0, i - minDistance);
                // The comparison is strict, so equal neighbours do not disqualify a point, and
                // every point of a flat-bottomed valley can become a candidate.
                for (int j = leftStart; j < i; j++)
                {
                    if (data[j] < data[i])
                    {
                        isLocalMin = false;
                        break;
                    }
                }

                if (isLocalMin)
                {
                    // 检查右侧
                    int rightEnd = Math.Min(n, i + minDistance + 1);
                    for (int j = i + 1; j < rightEnd; j++)
                    {
                        if (data[j] < data[i])
                        {
                            isLocalMin = false;
                            break;
                        }
                    }

                    if (isLocalMin)
                    {
                        localMinIndices.Add(i);
                    }
                }
            }

            // 第二步: 对每个局部最小值,计算谷宽度
            var valleyIndices = new List<int>();

            // Candidates arrive in ascending index order, so the result is also sorted ascending.
            foreach (int peakIdx in localMinIndices)
            {
                float peakValue = data[peakIdx];

                // 查找峰的左右邻域范围
                int leftBound = Math.Max(0, peakIdx - (int)minDistance);
                // This is the same window used in the first pass, clipped to the array ends. With
                // minDistance 0 the window holds only the candidate, maxHeight equals its value,
                // and it is skipped.
                int rightBound = Math.Min(n - 1, peakIdx + (int)minDistance);

                // 获取左右邻域的最大值
                float leftMax = data[leftBound];
                // Both scans include the candidate itself, so leftMax and rightMax are never below
                // its value.
                for (int k = leftBound; k <= peakIdx; k++)
                {
                    if (data[k] > leftMax)
                        leftMax = data[k];
                }

                float rightMax = data[rightBound];
                for (int k = peakIdx; k <= rightBound; k++)
                {
                    if (data[k] > rightMax)
                        rightMax = data[k];
                }

                // 峰的最大高度 = 左右邻域最大值中的较大者
                float maxHeight = Math.Max(leftMax, rightMax);

                // 如果最大高度小于等于峰值,则此点不是吸收谷
                if (maxHeight <= peakValue)
                    continue;

                // 阈值 = 峰值 + (最大高度 - 峰值) 的一半
                float threshold = peakValue + (maxHeight - peakValue) / 2.0f;

                // 向左右扩展,寻找 >= 阈值的点
                int leftIdx = peakIdx;
                // Expansion is not limited to the window and stops at the first neighbour at or
                // above the threshold. For example, with [5,2,1,3,6], minDistance 1 and index 2:
                // maxHeight is 3 and the threshold is 2. Neither neighbour is below 2, so the
                // width is 1.
                while (leftIdx > 0 && data[leftIdx - 1] < threshold)
                {
                    leftIdx--;
                }

                int rightIdx = peakIdx;
                while (rightIdx < n - 1 && data[rightIdx + 1] < threshold)
                {
                    rightIdx++;
                }

                // 计算谷宽度
                int width = rightIdx - leftIdx + 1;

                // 检查宽度
                if (width >= minWidth && width <= maxWidth)
                {
                    // Only the candidate index is stored; the computed left and right edges are
                    // discarded.
                    valleyIndices.Add(peakIdx);
                }
            }

            return valleyIndices;
        }
    }
}
