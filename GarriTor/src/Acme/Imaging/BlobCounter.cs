/*
 * Finds connected groups of pixels brighter than Threshold in two passes. The first pass walks the
 * buffer row by row. It gives each bright pixel a label from an already visited bright neighbour
 * (left, above-left, above or above-right), or a new label, and tells a fresh LabelMapManager when
 * two labels meet. The second pass resolves every label to its final id and builds one Blob per id
 * with its box and mask. Pixels equal to Threshold count as background, and with no bright pixel
 * the list is empty.
 */
namespace Acme.Imaging
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using GarriTor;

    public class BlobCounter
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LabelMapManager mapManager;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private byte threshold;

        public byte Threshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.threshold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.threshold = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Blob> Process(PictureMediaBuffer data)
        {
            // Label ids restart at 1 on each call. Each new label, and each merge of two different
            // groups, takes one of the 25000 slots; needing more throws IndexOutOfRangeException.
            this.mapManager = new LabelMapManager(25000);
            int pos = data.Buffer.Offset;
            OffsetBuffer<byte> picture = data.Buffer;
            // Labels are indexed by width (y * Width + x) and the buffer by stride, so the two
            // positions advance side by side; 0 marks background.
            int[] labels = new int[data.Width * data.Height];
            int posLabel = 0;
            #region FirstRow
            //First Row
            if (picture[0] > this.Threshold)
            {
                labels[posLabel] = this.mapManager.CreateNewLabel();
            }
            picture.Offset += 1;
            posLabel += 1;

            // In the first row only the left neighbour has been visited, so a bright run keeps the
            // label of its first pixel.
            for (int x = 1; x < data.Width; x++)
            {
                if (picture[0] > this.Threshold)
                {
                    if (picture[-1] > this.Threshold)
                    {
                        labels[posLabel] = labels[posLabel - 1];
                    }
                    else
                    {
                        labels[posLabel] = this.mapManager.CreateNewLabel();
                    }
                }
                picture.Offset += 1;
                posLabel += 1;
            }
            #endregion
            #region EveryOtherRow
            for (int y = 1; y < data.Height; y++)
            {
                // The cursor starts each row a stride after the last, past any padding of the row above.
                picture.Offset = pos + y * data.Stride;
                if (picture[0] > this.Threshold)
                {
                    // The first column has no left or above-left neighbour, so only the pixels
                    // above and above-right are tried.
                    if (picture[-data.Stride] > this.Threshold)
                    {
                        labels[posLabel] = labels[posLabel - data.Width];
                    }
                    else if (picture[1 - data.Stride] > this.Threshold)
                    {
                        labels[posLabel] = labels[(posLabel + 1) - data.Width];
                    }
                    else
                    {
                        labels[posLabel] = this.mapManager.CreateNewLabel();
                    }
                }
                picture.Offset += 1;
                posLabel += 1;
                //Mid
                for (int x = 1; x < data.Width - 1; x++)
                {
                    if (picture[0] > this.Threshold)
                    {
                        // The first bright pixel among left, above-left and above gives the label.
                        // Above-right is checked on its own, since it may still be in a group not
                        // yet joined to that label.
                        if (picture[-1] > this.Threshold)
                        {
                            labels[posLabel] = labels[posLabel - 1];
                        }
                        else if (picture[-1 - data.Stride] > this.Threshold)
                        {
                            labels[posLabel] = labels[(posLabel - 1) - data.Width];
                        }
                        else if (picture[-data.Stride] > this.Threshold)
                        {
                            labels[posLabel] = labels[posLabel - data.Width];
                        }
                        if (picture[1 - data.Stride] > this.Threshold)
                        {
                            // A label of 0 here means none of the earlier neighbours was bright,
                            // so the above-right label is simply taken.
                            if (labels[posLabel] == 0)
                            {
                                labels[posLabel] = labels[(posLabel + 1) - data.Width];
                            }
                            else
                            {
                                // Example: row 0 is bright at x 0 and x 2 (labels 1 and 2) and row
                                // 1 only at x 1. That pixel takes 1 from above-left, finds 2
                                // above-right, and the two are joined here.
                                this.mapManager.Merge(labels[posLabel], labels[(posLabel + 1) - data.Width]);
                            }
                        }
                        else if (labels[posLabel] == 0)
                        {
                            // No visited neighbour is bright, so the pixel starts a new group.
                            labels[posLabel] = this.mapManager.CreateNewLabel();
                        }
                    }
                    picture.Offset += 1;
                    posLabel += 1;
                }
                //End
                // The last column has no above-right neighbour, so only the left, above-left and above
                // pixels are checked.
                if (picture[0] > this.Threshold)
                {
                    if (picture[-1] > this.Threshold)
                    {
                        labels[posLabel] = labels[posLabel - 1];
                    }
                    else if (picture[-1 - data.Stride] > this.Threshold)
                    {
                        labels[posLabel] = labels[(posLabel - 1) - data.Width];
                    }
                    else if (picture[-data.Stride] > this.Threshold)
                    {
                        labels[posLabel] = labels[posLabel - data.Width];
                    }
                    else
                    {
                        labels[posLabel] = this.mapManager.CreateNewLabel();
                    }
                }
                picture.Offset += 1;
                posLabel += 1;
            }
            #endregion
            #region NormalizeLabels
            Dictionary<int, Blob> blobContainer = new Dictionary<int, Blob>();
            for (int i = 0; i < data.Width * data.Height; i++)
            {
                if (labels[i] != 0)
                {
                    // Second pass: the raw label is replaced by the id its LabelMap resolves to,
                    // so pixels joined by Merge land in the same Blob.
                    labels[i] = this.mapManager.GetLabel(labels[i]).Id;
                    int x = i % data.Width;
                    int y = i / data.Width;
                    if (!blobContainer.ContainsKey(labels[i]))
                    {
                        // The first pixel of an id seeds a 1 by 1 box there, and each Blob gets a
                        // mask the size of the whole picture.
                        blobContainer[labels[i]] = new Blob(data.Width * data.Height, labels[i], new BlobRectangle(x, y, data.Width, data.Height));
                    }
                    blobContainer[labels[i]].BlobRect.MinMaxDimensions(x, y);
                    blobContainer[labels[i]].DataPoints[i] = true;
                }
            }
            List<Blob> blobList = new List<Blob>();
            foreach (Blob blob in blobContainer.Values)
            {
                // Normalize copies the finished box into Rectangle, so it runs only after every
                // pixel has been added.
                blob.Normalize();
                blobList.Add(blob);
            }
            #endregion
            // picture.Offset was moved as a cursor; the buffer's offset is put back to the value
            // read at the start.
            data.Buffer.Offset = pos;

            return blobList;
        }
    }
}
