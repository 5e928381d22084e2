/*
 * Rebuilds 4x4 pixel blocks from 16 coefficients. Each coefficient is multiplied in place by a
 * matching scale, then ByteFiller.Ⴅ turns the coefficients into a temporary residual. The residual
 * is added to prediction bytes, clamped to 0..255 and written row by row to a BitSource.
 * FillAndMultiplyRow differs only in taking the first coefficient from dcValue unscaled.
 * MultiplyFrame does the same 16-element product on arrays held in a ChannelData, and
 * ClearOutputBuffers resets per-channel arrays by band type.
 */
namespace Codec {
	using System;
	
	internal static partial class BlockDecoder {

        public static void MultiplyFrame(ChannelData lb)
        {
          // Products are computed as int and cut to 16 bits by the cast, so 300*300=90000 wraps to
          // 24464.
          for(int c=0;c<16;c++)
            ((short[])lb.Ⴓ)[lb.Ⴅ+c]=(short)((((short[])lb.Ⴍ)[lb.Ⴀ+c])*(((short[])lb.kr)[lb.ks+c]));
        }
		
	public static void MixAndWriteSamples(short[] coefficients, int coefficientOffset, short[] scales, int scaleOffset, byte[] prediction, int predictionOffset, BitSource output, int predictionStride, int outputStride)
	{
		short[] residual=(short[])Array.CreateInstance(typeof(short),16);
		int rowOffset=0;
		for(int i=0;i<16;i++)
		{
			// Scaling is in place, so the caller's coefficients array holds the scaled values
			// after return.
			coefficients[coefficientOffset+i]=(short)(scales[scaleOffset+i]*coefficients[coefficientOffset+i]);
		}
		ByteFiller.Ⴅ(coefficients,coefficientOffset,residual,0,8);
		GarriTor.MP4Toolkit.HandlerReferenceBox.Ⴍ<Array>(coefficients,coefficientOffset,1<<4,426,455);
		for(int row=0;row<4;row++)
		{
			for (int column = 0; column < 4; column++)
			{
			            int value=residual[rowOffset+column]+(prediction[predictionOffset+column]);
                                    // Clamping example: residual -12 over prediction 5 gives -7,
                                    // written as 0; 250+20 gives 270, written as 255.
                                    value=value<0 ? 0 : value;
                                    value=255<value ? 255 : value;
			                      output.Ⴜ(column,(byte)value );
			}
			// Output and prediction advance by separate strides, while the residual always steps
			// by 4 per row.
			output+=outputStride;
			rowOffset+=4;
			predictionOffset+=predictionStride;
		}
	}
	public static void FillAndMultiplyRow(short[] coefficients, int coefficientOffset, short[] scales, int scaleOffset, byte[] prediction, int predictionOffset, BitSource output, int predictionStride, int outputStride, int dcValue)
	{
		short[] residual=(short[])Array.CreateInstance(typeof(short),16);
		int rowOffset=0;
		// The first slot is overwritten before the loop, which starts at index 1, so dcValue is
		// stored without scaling.
		coefficients[coefficientOffset]=(short)dcValue;
		for(int i=1;i<16;i++)
		{
			coefficients[coefficientOffset+i]=(short)(scales[scaleOffset+i]*coefficients[coefficientOffset+i]);
		}
		ByteFiller.Ⴅ(coefficients,coefficientOffset,residual,0,8);
		GarriTor.MP4Toolkit.HandlerReferenceBox.Ⴍ<Array>(coefficients,coefficientOffset,1<<4,277,376);
		for(int row=0;row<4;row++)
		{
			for (int column = 0; column < 4; column++)
			{
				int value=residual[rowOffset+column]+prediction[predictionOffset+column];
				value=value<0 ? 0 : value;
				value=255<value ? 255 : value;
				output.Ⴜ(column,(byte)value );
			}
			output+=outputStride;
			rowOffset+=4;
			predictionOffset+=predictionStride;
		}
	}
        public static void ClearOutputBuffers(ChannelContext H)
        {
			switch(H.lf[H.lg].Ⴓ.Ⴗ)
			{
				case BandType.Chroma:
				case BandType.Direct:
					GarriTor.MP4Toolkit.HandlerReferenceBox.Ⴍ<Array>(H.ll[H.ln].Ⴗ,0,8,212,185);
					// Only the first 8 entries are cleared here, while the default branch passes a
					// count of 9 to Ⴍ.
					Array.Clear(H.lm[0].Ⴗ,0,8);
				break;
				default:
					GarriTor.MP4Toolkit.HandlerReferenceBox.Ⴍ<Array>(H.ll[H.ln].Ⴗ,0,9,482,399);
					GarriTor.MP4Toolkit.HandlerReferenceBox.Ⴍ<Array>(H.lm[0].Ⴗ,0,9,916,1017);
					break;
			}
        }
	}
}
