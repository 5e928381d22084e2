/*
 * Evaluates intra prediction choices for one macroblock using the shared ChannelState reached
 * through frame.State. EvaluateRefinedCost runs the 16 luma subblocks through EncodeSubblock in
 * order, adds up rate, distortion and score, and stops early once distortion exceeds the caller's
 * limit. FindBestMode scores four chroma predictors by squared error over the 8x8 U and V areas
 * and stores the winner in the macroblock header.
 */
using System;

namespace Support
{
	/// <summary>
	/// マクロブロックのイントラ予測モードを評価する
	/// </summary>
	static partial class BlockDecoder2
	{
		/// <summary>
		/// 16 個の輝度サブブロックを順に符号化し、レートと歪みを合計してスコアを返す。
		/// 歪みが上限を超えた時点で打ち切る。
		/// </summary>
		public static int EvaluateRefinedCost ( ConnectionState encoder , FrameInfo frame , ref int rate , ref int distortion )
		{
			ChannelState state = frame.State;
			int bits = frame.ModeCosts [ state.CostIndex ][ 4 ];
			// Score starts from the mode bit cost scaled by Lambda with rounding, e.g. bits 10 and
			// Lambda 100 give (128 + 1000) >> 8 = 4.
			int score = ( 128 + bits * frame.Lambda ) >> 8;
			int total = 0;
			BandTable above = new BandTable ();
			BandTable left = new BandTable ();
			above.Load ( frame.State.AboveContexts [ frame.State.AboveIndex ] );
			left.Load ( frame.State.LeftContexts [ frame.State.LeftIndex ] );
			sbyte [] aboveModes = above.Values;
			sbyte [] leftModes = left.Values;
			BlockMath.Prepare ( state );
			SubBlock [] macroblocks = state.Macroblocks;
			int index = state.MacroblockIndex;
			int columns = state.Columns;
			int i;

			// マクロブロック内のサブブロックをループする。
			for ( i = 0 ; i < 16 ; i++ )
			{
				// Each chosen mode is written back into the macroblock before the next subblock
				// reads its neighbours, so the 0..15 order matters.
				FifteenCodes aboveMode = BlockMath.AboveBlock ( macroblocks , index , i , columns ).Mode;
				FifteenCodes leftMode = BlockMath.LeftBlock ( macroblocks , index , i ).Mode;
				FifteenCodes mode = FifteenCodes.Value12;
				int blockRate = 0;
				int blockDistortion = 0;
				score += EncodeSubblock ( encoder , frame , frame.Blocks [ i ] , state.BlockCoders [ i ] , ref mode , aboveMode , leftMode ,
					aboveModes , ( int ) BitLayout.AboveOffsets [ i ] , leftModes , ( int ) BitLayout.LeftOffsets [ i ] ,
					ref blockRate , ref blockDistortion );
				bits += blockRate;
				total += blockDistortion;
				BlockInfo info = macroblocks [ index ].Blocks [ i ];
				state.BlockCoders [ i ].Info.Mode = mode;
				info.Mode = mode;
				// On entry distortion is the budget; this check runs after the mode is stored, so
				// the subblock that crosses it keeps its mode.
				if ( total > distortion )
					break;
			}

			// 歪みが上限を超えた場合
			if ( i != 16 )
			{
				rate = bits;
				distortion = ConstantTable.MaxIntValue;
				return ConstantTable.MaxIntValue;
			}

			// Coefficients are cleared only when all 16 subblocks fit the budget.
			for ( i = 0 ; i < 16 ; i++ )
				state.BlockCoders [ i ].Info.Coefficients.Fill ( 0 );

			rate = bits;
			distortion = total;
			return score;
		}

		/// <summary>
		/// 色差の予測モード (DC、上、左、勾配) のうち二乗誤差が最小のものを選び、その誤差を返す
		/// </summary>
		public static int FindBestMode ( FrameInfo frame )
		{
			int best = ConstantTable.MaxIntValue;
			ChannelState state = frame.State;
			// An offset of minus one stride points at the reconstructed row above the block, so
			// ByteAt(-1) is the top-left corner.
			Point aboveU = new Point ( state.Recon.U , - state.Recon.UvStride );
			Point aboveV = new Point ( state.Recon.V , - state.Recon.UvStride );
			Point sourceU = new Point ( frame.Blocks [ 16 ].Buffer , frame.Blocks [ 16 ].Offset );
			Point sourceV = new Point ( frame.Blocks [ 20 ].Buffer , frame.Blocks [ 20 ].Offset );
			int stride = frame.Blocks [ 16 ].Stride;
			byte [] leftU = new byte [ 8 ]; // 左端画素(U)
			byte [] leftV = new byte [ 8 ]; // 左端画素(V)
			byte topLeftU = aboveU.ByteAt ( - 1 );
			byte topLeftV = aboveV.ByteAt ( - 1 );
			int sumU = 0;
			int sumV = 0;
			int [] errors = new int [ 4 ];
			ElevenModes bestMode = ElevenModes.Value4;
			int dcU;
			int dcV;
			int x;
			int y;
			int diff;

			// 左端画素(U)、左端画素(V) 初期化
			for ( y = 0 ; y < 8 ; y++ )
			{
				// The pixel just before each reconstructed row forms the left column.
				leftU [ y ] = state.Recon.U.ByteAt ( y * state.Recon.UvStride - 1 );
				leftV [ y ] = state.Recon.V.ByteAt ( y * state.Recon.UvStride - 1 );
			}

			// DC 予測値を求める
			if ( state.HasAbove == 0 && state.HasLeft == 0 )
			{
				dcU = 128;
				dcV = 128;
			}
			else
			{
				// The base shift of 2 gains one per available edge, so one edge averages 8 samples
				// and two average 16; e.g. a sum of 1000 over 8 gives (1000 + 4) >> 3 = 125.
				int shift = 2;
				if ( state.HasAbove != 0 )
				{
					for ( x = 0 ; x < 8 ; x++ )
					{
						sumU += aboveU.ByteAt ( x );
						sumV += aboveV.ByteAt ( x );
					}
					shift++;
				}
				if ( state.HasLeft != 0 )
				{
					for ( y = 0 ; y < 8 ; y++ )
					{
						sumU += leftU [ y ];
						sumV += leftV [ y ];
					}
					shift++;
				}
				dcU = ( sumU + ( 1 << ( shift - 1 ) ) ) >> shift;
				dcV = ( sumV + ( 1 << ( shift - 1 ) ) ) >> shift;
			}

			// 各予測モードの二乗誤差を計算する
			for ( y = 0 ; y < 8 ; y++ )
			{
				for ( x = 0 ; x < 8 ; x++ )
				{
					// Gradient prediction is left plus above minus corner, clamped to 0..255, e.g.
					// 250 + 40 - 10 = 280 becomes 255.
					int predU = leftU [ y ] + aboveU.ByteAt ( x ) - topLeftU;
					int predV = leftV [ y ] + aboveV.ByteAt ( x ) - topLeftV;
					int pixelU = sourceU.ByteAt ( x );
					int pixelV = sourceV.ByteAt ( x );
					if ( predU < 0 )
						predU = 0;
					if ( predU > 255 )
						predU = 255;
					if ( predV < 0 )
						predV = 0;
					if ( predV > 255 )
						predV = 255;

					// Error slots are DC, above, left and gradient; each sums U and V together.
					diff = pixelU - dcU;
					errors [ 0 ] += diff * diff;
					diff = pixelV - dcV;
					errors [ 0 ] += diff * diff;

					diff = pixelU - aboveU.ByteAt ( x );
					errors [ 1 ] += diff * diff;
					diff = pixelV - aboveV.ByteAt ( x );
					errors [ 1 ] += diff * diff;

					diff = pixelU - leftU [ y ];
					errors [ 2 ] += diff * diff;
					diff = pixelV - leftV [ y ];
					errors [ 2 ] += diff * diff;

					diff = pixelU - predU;
					errors [ 3 ] += diff * diff;
					diff = pixelV - predV;
					errors [ 3 ] += diff * diff;
				}

				sourceU = sourceU + stride;
				sourceV = sourceV + stride;

				// 下半分のブロックに移る
				if ( y == 3 )
				{
					sourceU = new Point ( frame.Blocks [ 18 ].Buffer , frame.Blocks [ 18 ].Offset );
					sourceV = new Point ( frame.Blocks [ 22 ].Buffer , frame.Blocks [ 22 ].Offset );
				}
			}

			// 誤差が最小のモードを選ぶ
			for ( ElevenModes mode = ElevenModes.Value0 ; ( int ) mode <= 3 ; mode++ )
			{
				// The strict comparison keeps the lower-numbered mode on a tie.
				if ( best > errors [ ( int ) mode ] )
				{
					best = errors [ ( int ) mode ];
					bestMode = mode;
				}
			}

			frame.State.Macroblocks [ frame.State.MacroblockIndex ].Header.ChromaMode = bestMode;

			return best;
		}
	}
}
