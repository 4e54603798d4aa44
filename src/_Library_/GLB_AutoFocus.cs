/*
 * Finds which image in a focus stack is sharpest and returns its position as a possibly fractional
 * index. Each Bitmap, or a rectangle of it, is turned into packed grayscale bytes, blurred with a
 * σ = 1 separable Gaussian and scored by summed second differences. The highest-scoring index is
 * then refined by fitting a Gaussian through it and its two neighbours. The Bitmap overloads
 * convert frames in parallel, with each task writing only its own slot, then hand the arrays to
 * the byte overload, which needs every frame to share one width and height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace _Library_
{
    public class GLB_AutoFocus
    {
        /// <summary>
        /// Converts each packed buffer in turn with the same width and height, so the output keeps
        /// the input's count and order.
        /// </summary>
        public List<byte[]> rgb2gray(List<byte[]> rgb_images, int _width, int _height)
        {
            List<byte[]> tmp = new List<byte[]>();
            for (int i = 0; i < rgb_images.Count; i++)
            {
                byte[] tmp2 = rgb2gray(rgb_images[i], _width, _height);
                tmp.Add(tmp2);
            }
            return tmp;
        }

        /// <summary>
        /// Each gray value is the plain mean of a pixel's three bytes, so channel order does not
        /// matter (LockBits with Format24bppRgb supplies B, G, R). The buffer must hold at least
        /// 3·width·height bytes with no row padding.
        /// </summary>
        public byte[] rgb2gray(byte[] _rgb, int _width, int _height)
        {
            byte[] _gray = new byte[_width * _height];
            for (int i = 0; i < _height; i++)
            {
                for (int j = 0; j < _width; j++)
                {
                    // The sum (0 to 765) is divided as a float and Convert.ToByte rounds to
                    // nearest: 10 + 11 + 13 = 34 → 11.33 → 11.
                    _gray[i * _width + j] = Convert.ToByte(((_rgb[3 * (i * _width + j)] + _rgb[3 * (i * _width + j) + 1] + _rgb[3 * (i * _width + j) + 2]) / 3f));
                }
            }
            return _gray;
        }

        public double getBestFocus(List<Bitmap> image_list)
        {
            // Size comes from the first bitmap and every bitmap is locked with that rectangle, so
            // all frames must be at least that large.
            int w = image_list[0].Width;
            int h = image_list[0].Height;

            byte[][] array_list_array = new byte[image_list.Count][];
            // Each task writes only array_list_array[i], so the shared array needs no locking.
            Parallel.For(0, image_list.Count, i =>
            {
                byte[] destRgbValues = new byte[w * h * 3];
                // Requesting Format24bppRgb makes GDI+ present three bytes per pixel whatever the
                // bitmap's own format.
                BitmapData bitmapDataSrc = image_list[i].LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                // Rows are copied one at a time because Stride can include padding beyond w·3
                // bytes; this yields the tightly packed layout rgb2gray indexes.
                for (int row = 0; row < h; row++)
                    Marshal.Copy(bitmapDataSrc.Scan0 + row * bitmapDataSrc.Stride, destRgbValues, row * w * 3, w * 3);
                array_list_array[i] = rgb2gray(destRgbValues, w, h);
                image_list[i].UnlockBits(bitmapDataSrc);
            });
            List<byte[]> array_list = array_list_array.ToList();

            return getBestFocus(array_list, w, h);
        }

        /// <summary>
        /// Same as the full-frame overload but reads only roi, so the returned index is judged on
        /// that region alone.
        /// </summary>
        public double getBestFocus(List<Bitmap> image_list, Rectangle roi)
        {
            int w = roi.Width;
            int h = roi.Height;

            byte[][] array_list_array = new byte[image_list.Count][];

            Parallel.For(0, image_list.Count, i =>
            {
                byte[] destRgbValues = new byte[w * h * 3];
                // Any exception while locking or copying leaves this slot null, which makes the
                // byte overload return the middle index instead of a measured peak.
                try
                {
                    BitmapData bitmapDataSrc = image_list[i].LockBits(roi, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

                    for (int row = 0; row < h; row++)
                        Marshal.Copy(bitmapDataSrc.Scan0 + row * bitmapDataSrc.Stride, destRgbValues, row * w * 3, w * 3);
                    array_list_array[i] = rgb2gray(destRgbValues, w, h);
                    image_list[i].UnlockBits(bitmapDataSrc);
                }
                catch { }
            });
            List<byte[]> array_list = array_list_array.ToList();
            return getBestFocus(array_list, w, h);
        }

        /// <summary>
        /// Despite its name, a moving average: each output is the plain mean of the 2·fillter_size
        /// + 1 inputs centred on it. Example with length 5 and size 1: i = 0 averages in[1], in[0],
        /// in[1], and at i = 4, j = 5 folds to 2·4 − 5 = 3.
        /// </summary>
        public float[] gaussianFillter(float[] input, int fillter_size)
        {
            float[] output = new float[input.Count()];
            for (int i = 0; i < input.Count(); i++)
            {
                float avg = 0;
                for (int j = i - fillter_size; j <= i + fillter_size; j++)
                {
                    // Math.Abs folds the left edge, so j = −2 reads index 2. fillter_size must
                    // stay below the length for both folds to land in range.
                    int v = Math.Abs(j);
                    if (v >= input.Count()) v = 2 * (input.Count() - 1) - v; //거울처럼 대칭으로 반사
                    avg += input[v];
                }
                avg = avg / (fillter_size * 2 + 1);
                output[i] = avg;
            }

            return output;
        }

        public byte[] IppFilterGaussian(byte[] imgSrc, float sigma, int _width, int _height)
        {
            byte[] imgDst = new byte[imgSrc.Count()];

            int i, j, y, x;
            int w = _width;
            int h = _height;

            // 1차원 gaussian 필터를 구한다. 이항분포를 이용하여 구하는 방법도 있다.
            int filterSize = (int)(8 * sigma + 1.0);
            // σ = 1 gives 8·1 + 1 = 9 taps and half = 4. The size is raised to at least 3 and made
            // odd so the kernel has a centre tap.
            if (filterSize < 3)
                filterSize = 3;
            if (filterSize % 2 == 0)
                filterSize++;
            int half = filterSize / 2;

            float[] gFilter = new float[filterSize];

            for (i = 0; i < filterSize; ++i)
            {
                x = i - half;
                // The 1/(√(2π)·σ) factor has no effect on the output, because each result is later
                // divided by the sum of the weights actually used.
                gFilter[i] = (float)((Math.Exp(-(x * x) / (2 * sigma * sigma))) /
                    (Math.Sqrt(2 * (float)Math.PI) * sigma));
            }

            float[] temp = new float[imgSrc.Count()];
            float tempValue = 0;
            //수직 방향 1차원 블러 처리
            for (i = 0; i < w; i++)
            {
                for (j = 0; j < h; j++)
                {
                    tempValue = 0;
                    float sum = 0;

                    for (y = 0; y < filterSize; ++y)
                    {
                        // Taps falling outside the image are skipped, and sum collects only the
                        // weights used, so edge pixels are renormalised instead of darkened.
                        int index = y - half + j;

                        if (index < 0) continue;
                        if (index >= h) continue;

                        sum += gFilter[y];
                        tempValue += gFilter[y] * imgSrc[index * _width + i];
                    }
                    // temp keeps the vertical pass as float, so rounding happens only once, in the
                    // horizontal pass.
                    temp[j * _width + i] = tempValue / sum;
                }
            }
            //수평 방향 1차원 블러 처리
            for (j = 0; j < h; j++)
            {
                for (i = 0; i < w; i++)
                {
                    tempValue = 0;
                    float sum = 0;

                    for (x = 0; x < filterSize; ++x)
                    {
                        int index = x - half + i;
                        if (index >= 0 && index < w)
                        {
                            sum += gFilter[x];
                            tempValue += gFilter[x] * temp[j * _width + index];
                        }
                    }

                    // The cast truncates. The value stays within 0..255 because it is a weighted
                    // mean of bytes.
                    imgDst[j * _width + i] = (byte)(tempValue / sum);
                }
            }

            return imgDst;
        }

        /// <summary>
        /// Returns a frame position between 0 and Count − 1. Every array must be width·height gray
        /// bytes.
        /// </summary>
        public double getBestFocus(List<byte[]> image_array_list, int _width, int _height)
        {
            float[] focus_measurements_array = new float[image_array_list.Count];

            foreach (byte[] img in image_array_list)
            {
                // Any null frame stops the search and returns the middle index by integer
                // division: 7 frames → 3.
                if(img == null)
                {
                    return image_array_list.Count / 2;
                }
            }

            Parallel.For(0, image_array_list.Count, i =>
            {
                // The σ = 1 blur damps single-pixel noise that the second-difference score would
                // otherwise count as detail.
                byte[] filtered_image_array = IppFilterGaussian(image_array_list[i], 1, _width, _height);

                focus_measurements_array[i] = MeasureFocus(filtered_image_array, _width, _height);
            });

            // IndexOf finds the first maximum, so ties go to the earliest frame.
            int peak = Array.IndexOf(focus_measurements_array, focus_measurements_array.Max());
            double measured_bf;

            // A peak on the first or last frame lacks a neighbour on one side, so that end index
            // is returned without interpolation.
            if (peak <= 0) measured_bf = 0;
            else if (peak >= image_array_list.Count - 1) measured_bf = image_array_list.Count - 1;
            else measured_bf = EstimateGaussPeak(peak, focus_measurements_array[peak], peak - 1, focus_measurements_array[peak - 1], peak + 1, focus_measurements_array[peak + 1]);
            return measured_bf;
        }

        /// <summary>
        /// Fits a parabola to the logarithms of three samples (a Gaussian through the samples) and
        /// returns its vertex. Example with x = 5: ln fx − ln fx_l = 2 and ln fx − ln fx_r = 1 give
        /// b = 2·1·3 = 6 and numerator 1·(25 − 16) − 2·(25 − 36) = 31. The result is 31/6 ≈ 5.17,
        /// pulled toward the stronger right neighbour. Equal neighbours return exactly x, and all
        /// three values must be positive for Math.Log.
        /// </summary>
        public double EstimateGaussPeak(double x, double fx, double x_l, double fx_l, double x_r, double fx_r)
        {
            double a = -1;
            double h = x_r - x;
            double b = (2 * h * (Math.Log(fx) - Math.Log(fx_l) + Math.Log(fx) - Math.Log(fx_r)));
            // When the two log differences sum to zero, b is 0 and the result is 0, which passes
            // the range check below.
            if (b == 0) a = 0;
            else a = (((Math.Log(fx) - Math.Log(fx_r)) * (x * x - x_l * x_l))
                    - ((Math.Log(fx) - Math.Log(fx_l)) * (x * x - x_r * x_r))) / b;
            // A vertex below 0 or above 319 is replaced by the sampled peak x.
            if (a < 0 || a > 319) a = x;
            return a;
        }

        /// <summary>
        /// Sums |2c − left − right| + |2c − up − down| over interior pixels, skipping the one-pixel
        /// border so every neighbour exists. A row 10, 20, 10 adds 20 horizontally, and larger
        /// totals mean more fine detail.
        /// </summary>
        public float MeasureFocus(byte[] image, int _width, int _height)
        {
            double sum_ = 0;
            for (int i = 1; i < _width - 1; i++)
            {
                for (int j = 1; j < _height - 1; j++)
                {
                    double d_horizontal = 2 * image[j * _width + i] - image[j * _width + (i - 1)] - image[j * _width + (i + 1)];
                    double d_vertical = 2 * image[j * _width + i] - image[(j - 1) * _width + i] - image[(j + 1) * _width + i];
                    sum_ += Math.Abs(d_horizontal) + Math.Abs(d_vertical);
                }
            }
            return (float)sum_;
        }

        /// <summary>
        /// Alternative score from central differences (left − right, up − down) in which magnitudes
        /// under 3 count as 0, so 12 vs 10 adds nothing and 15 vs 10 adds 5.
        /// </summary>
        public float MeasureFocus2(byte[] image, int _width, int _height)
        {
            float tmp = 0;
            for (int i = 1; i < _width - 1; i++)
            {
                for (int j = 1; j < _height - 1; j++)
                {
                    float d_horizontal = image[j * _width + (i - 1)] - image[j * _width + (i + 1)];
                    float d_vertical = image[(j - 1) * _width + i] - image[(j + 1) * _width + i];
                    if (Math.Abs(d_horizontal) < 3) d_horizontal = 0;
                    if (Math.Abs(d_vertical) < 3) d_vertical = 0;
                    tmp += Math.Abs(d_horizontal) + Math.Abs(d_vertical);
                }
            }
            return tmp;
        }
        /// <summary>
        /// Alternative score on 2×2 block sums over a step-2 grid: tmp1 is the block at (i, j),
        /// tmp2 the block two rows down, tmp3 the block two columns right. Differences are divided
        /// by 4 to compare block means, zeroed under 2 and squared. The width − 3 and height − 3
        /// bounds keep the +3 offsets inside the image.
        /// </summary>
        public float MeasureFocus3(byte[] image, int _width, int _height)
        {
            float tmp = 0;
            for (int i = 0; i < _width - 3; i = i + 2)
            {
                for (int j = 0; j < _height - 3; j = j + 2)
                {
                    float tmp1 = image[j * _width + i] + image[j * _width + i + 1] + image[(j + 1) * _width + i] + image[(j + 1) * _width + i + 1];
                    float tmp2 = image[(j + 2) * _width + i] + image[(j + 2) * _width + i + 1] + image[(j + 3) * _width + i] + image[(j + 3) * _width + i + 1];
                    float tmp3 = image[j * _width + i + 2] + image[j * _width + i + 3] + image[(j + 1) * _width + i + 2] + image[(j + 1) * _width + i + 3];
                    float d_horizontal = (tmp2 - tmp1) / 4;
                    float d_vertical = (tmp3 - tmp1) / 4;
                    if (Math.Abs(d_horizontal) < 2) d_horizontal = 0;
                    if (Math.Abs(d_vertical) < 2) d_vertical = 0;
                    tmp += (d_horizontal * d_horizontal + d_vertical * d_vertical);
                }
            }
            return tmp;
        }
    }
}
