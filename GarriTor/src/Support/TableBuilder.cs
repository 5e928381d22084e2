/*
 * Builds a fixed set of shared lookup tables once, when the type is first used. The static
 * constructor first fills four two-entry ProbabilityTables arrays and six QuantizerTable level
 * tables. Only then does it call BuildSampleSlots, which reads DefaultEntries, FineLevels,
 * CoarseLevels and MidLevels to assemble eleven IndexTable slots. Creating an instance runs
 * BuildSampleSlots again and replaces the shared SampleSlots array with newly built objects.
 */
namespace Support
{
	internal sealed class TableBuilder
	{
		/// <summary>
		/// Every one of the eleven slots built below takes this same array as its entry table. Its
		/// two entries differ only in the third and fourth arrays, which hold 0 in the first entry
		/// and 1 in the second.
		/// </summary>
		internal static ProbabilityTables[] DefaultEntries;

		internal static QuantizerTable FineLevels;

		internal static QuantizerTable CoarseLevels;

		internal static QuantizerTable MidLevels;

		internal static QuantizerTable ShortLevels;

		internal static QuantizerTable WideLevels;

		internal static QuantizerTable CompactLevels;

		internal static ProbabilityTables[] PrimaryEntries;

		internal static ProbabilityTables[] SecondaryEntries;

		internal static ProbabilityTables[] FieldGroups;

		/// <summary>
		/// Each call to BuildSampleSlots overwrites this field. Code that kept a reference to the
		/// earlier array keeps those older objects.
		/// </summary>
		public static IndexTable[] SampleSlots;

		/// <summary>
		/// Creates fresh book-set objects on every call, then fills slots 0 to 10. Each slot gets
		/// two descriptors with the same arguments, except that the first uses each set's ShortBook
		/// and the second its LongBook. The finished array is stored in SampleSlots and also
		/// returned.
		/// </summary>
		internal static IndexTable[] BuildSampleSlots()
		{
			// Slots 0 to 2 pair two different objects, such as columnRecord with contextRecord, on
			// the two book sides. Slots 3 to 10 pass the same object's book to both sides.
			ColumnRecord columnRecord = new ColumnRecord();
			ContextRecord contextRecord = new ContextRecord();
			BookSet1 bookSet1 = new BookSet1();
			TrackRecord trackRecord = new TrackRecord();
			BookSet2 bookSet2 = new BookSet2();
			RangeBlock rangeBlock = new RangeBlock();
			BookSet3 bookSet3 = new BookSet3();
			BookSet4 bookSet4 = new BookSet4();
			BookSet5 bookSet5 = new BookSet5();
			BookSet6 bookSet6 = new BookSet6();
			BookSet7 bookSet7 = new BookSet7();
			BookSet8 bookSet8 = new BookSet8();
			BookSet9 bookSet9 = new BookSet9();
			BookSet10 bookSet10 = new BookSet10();
			// The length of 11 must match the indices 0 to 10 assigned below, or an assignment
			// will throw.
			IndexTable[] slots = new IndexTable[11];
			// Slots 0 to 2 quantize with FineLevels.
			slots[0] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.FineLevels, columnRecord.ShortBook, contextRecord.ShortBook, columnRecord.BaseBooks, contextRecord.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.FineLevels, columnRecord.LongBook, contextRecord.LongBook, columnRecord.BaseBooks, contextRecord.BaseBooks)
			});
			slots[1] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.FineLevels, bookSet1.ShortBook, trackRecord.ShortBook, bookSet1.BaseBooks, trackRecord.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.FineLevels, bookSet1.LongBook, trackRecord.LongBook, bookSet1.BaseBooks, trackRecord.BaseBooks)
			});
			slots[2] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.FineLevels, bookSet2.ShortBook, rangeBlock.ShortBook, bookSet2.BaseBooks, rangeBlock.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.FineLevels, bookSet2.LongBook, rangeBlock.LongBook, bookSet2.BaseBooks, rangeBlock.BaseBooks)
			});
			// Slots 3 to 6 quantize with CoarseLevels.
			slots[3] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet3.ShortBook, bookSet3.ShortBook, bookSet3.BaseBooks, bookSet3.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet3.LongBook, bookSet3.LongBook, bookSet3.BaseBooks, bookSet3.BaseBooks)
			});
			slots[4] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet4.ShortBook, bookSet4.ShortBook, bookSet4.BaseBooks, bookSet4.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet4.LongBook, bookSet4.LongBook, bookSet4.BaseBooks, bookSet4.BaseBooks)
			});
			slots[5] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet5.ShortBook, bookSet5.ShortBook, bookSet5.BaseBooks, bookSet5.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet5.LongBook, bookSet5.LongBook, bookSet5.BaseBooks, bookSet5.BaseBooks)
			});
			slots[6] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet6.ShortBook, bookSet6.ShortBook, bookSet6.BaseBooks, bookSet6.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.CoarseLevels, bookSet6.LongBook, bookSet6.LongBook, bookSet6.BaseBooks, bookSet6.BaseBooks)
			});
			// Slots 7 to 10 quantize with MidLevels.
			slots[7] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet7.ShortBook, bookSet7.ShortBook, bookSet7.BaseBooks, bookSet7.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet7.LongBook, bookSet7.LongBook, bookSet7.BaseBooks, bookSet7.BaseBooks)
			});
			slots[8] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet8.ShortBook, bookSet8.ShortBook, bookSet8.BaseBooks, bookSet8.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet8.LongBook, bookSet8.LongBook, bookSet8.BaseBooks, bookSet8.BaseBooks)
			});
			slots[9] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet9.ShortBook, bookSet9.ShortBook, bookSet9.BaseBooks, bookSet9.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet9.LongBook, bookSet9.LongBook, bookSet9.BaseBooks, bookSet9.BaseBooks)
			});
			slots[10] = new IndexTable(TableBuilder.DefaultEntries, new EndpointDescriptor[]
			{
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet10.ShortBook, bookSet10.ShortBook, bookSet10.BaseBooks, bookSet10.BaseBooks),
				new EndpointDescriptor(2, 0, TableBuilder.MidLevels, bookSet10.LongBook, bookSet10.LongBook, bookSet10.BaseBooks, bookSet10.BaseBooks)
			});
			// The result is already stored here, so the instance constructor's own assignment
			// writes the same array a second time.
			TableBuilder.SampleSlots = slots;
			return TableBuilder.SampleSlots;
		}

		/// <summary>
		/// The static constructor has already run by this point, so the level and entry fields are
		/// set before the rebuild.
		/// </summary>
		public TableBuilder()
		{
			TableBuilder.SampleSlots = TableBuilder.BuildSampleSlots();
		}

		/// <summary>
		/// The order of the steps matters. BuildSampleSlots is called last, because before that
		/// DefaultEntries and the level fields it reads are still null.
		/// </summary>
		static TableBuilder()
		{
			// In every ProbabilityTables here, the first argument equals the length of the third
			// and fourth arrays. For example, it is 1 here with one-element arrays and 2 in
			// SecondaryEntries with two-element arrays.
			TableBuilder.DefaultEntries = new ProbabilityTables[]
			{
				new ProbabilityTables(1, new int[]
				{
					0,
					0
				}, new int[]
				{
					0
				}, new int[]
				{
					0
				}, 1, new int[]
				{
					0
				}, new int[]
				{
					1
				}),
				new ProbabilityTables(1, new int[]
				{
					0,
					0
				}, new int[]
				{
					1
				}, new int[]
				{
					1
				}, 1, new int[]
				{
					0
				}, new int[]
				{
					1
				})
			};
			// In each QuantizerTable here, the fourth argument is one more than the length of the
			// float arrays, for example 9 for these eight values. In this table, the two float
			// arrays agree from index 4 onward and differ at indices 1 to 3, where the second
			// array holds 0.5f or 999f.
			TableBuilder.FineLevels = new QuantizerTable(0, -1, -1, 9, -1, new int[]
			{
				0
			}, new int[]
			{
				-1
			}, new float[]
			{
				0.5f,
				1.5f,
				2.5f,
				2.5f,
				4.5f,
				8.5f,
				16.5f,
				32.5f
			}, new float[]
			{
				0.5f,
				0.5f,
				0.5f,
				999f,
				4.5f,
				8.5f,
				16.5f,
				32.5f
			});
			// The first array repeats 1.5f and 2.5f. The second array puts 999f at the second copy
			// of each, indices 2 and 4, and matches the first everywhere else.
			TableBuilder.CoarseLevels = new QuantizerTable(0, -1, -1, 10, -1, new int[]
			{
				0
			}, new int[]
			{
				-1
			}, new float[]
			{
				0.5f,
				1.5f,
				1.5f,
				2.5f,
				2.5f,
				4.5f,
				8.5f,
				16.5f,
				32.5f
			}, new float[]
			{
				0.5f,
				0.5f,
				999f,
				0.5f,
				999f,
				4.5f,
				8.5f,
				16.5f,
				32.5f
			});
			// The levels extend past 32.5f to 71.5f and 157.5f. The two arrays are equal at both
			// ends and differ only at indices 3 to 6.
			TableBuilder.MidLevels = new QuantizerTable(0, -1, -1, 10, -1, new int[]
			{
				0
			}, new int[]
			{
				-1
			}, new float[]
			{
				0.5f,
				1.5f,
				2.5f,
				4.5f,
				8.5f,
				16.5f,
				32.5f,
				71.5f,
				157.5f
			}, new float[]
			{
				0.5f,
				1.5f,
				2.5f,
				3.5f,
				4.5f,
				8.5f,
				16.5f,
				71.5f,
				157.5f
			});
			// Uses whole-number levels. The second array is -1f except at indices 1 and 3, which
			// hold 25f and 45f.
			TableBuilder.ShortLevels = new QuantizerTable(0, -1, -1, 8, -1, new int[]
			{
				0
			}, new int[]
			{
				-1
			}, new float[]
			{
				0f,
				1f,
				1f,
				2f,
				2f,
				4f,
				28f
			}, new float[]
			{
				-1f,
				25f,
				-1f,
				45f,
				-1f,
				-1f,
				-1f
			});
			// Uses the same whole-number pattern as ShortLevels with two more values. The second
			// array holds 30f, 50f and 80f at indices 1, 3 and 5 and -1f elsewhere.
			TableBuilder.WideLevels = new QuantizerTable(0, -1, -1, 10, -1, new int[]
			{
				0
			}, new int[]
			{
				-1
			}, new float[]
			{
				0f,
				1f,
				1f,
				2f,
				2f,
				4f,
				4f,
				16f,
				60f
			}, new float[]
			{
				-1f,
				30f,
				-1f,
				50f,
				-1f,
				80f,
				-1f,
				-1f,
				-1f
			});
			// The second array is -1f at all nine positions.
			TableBuilder.CompactLevels = new QuantizerTable(0, -1, -1, 10, -1, new int[]
			{
				0
			}, new int[]
			{
				-1
			}, new float[]
			{
				0f,
				1f,
				2f,
				4f,
				8f,
				16f,
				32f,
				71f,
				157f
			}, new float[]
			{
				-1f,
				-1f,
				-1f,
				-1f,
				-1f,
				-1f,
				-1f,
				-1f,
				-1f
			});
			// new int[6] yields six zeros. The fifth argument is 0 here, where DefaultEntries uses
			// 1. As in the other pairs, the two entries differ only in the third and fourth
			// arrays.
			TableBuilder.PrimaryEntries = new ProbabilityTables[]
			{
				new ProbabilityTables(1, new int[6], new int[]
				{
					0
				}, new int[]
				{
					0
				}, 0, new int[]
				{
					0
				}, new int[]
				{
					0
				}),
				new ProbabilityTables(1, new int[6], new int[]
				{
					1
				}, new int[]
				{
					1
				}, 0, new int[]
				{
					0
				}, new int[]
				{
					0
				})
			};
			// The fifth argument, 4, equals the length of the last two arrays. The two entries
			// differ only in the first element of the third and fourth arrays: 0 in the first
			// entry and 1 in the second.
			TableBuilder.SecondaryEntries = new ProbabilityTables[]
			{
				new ProbabilityTables(2, new int[]
				{
					0,
					0,
					0,
					0,
					0,
					1
				}, new int[]
				{
					0,
					2
				}, new int[]
				{
					0,
					2
				}, 4, new int[]
				{
					0,
					3,
					0,
					0
				}, new int[]
				{
					2,
					4,
					1,
					3
				}),
				new ProbabilityTables(2, new int[]
				{
					0,
					0,
					0,
					0,
					0,
					1
				}, new int[]
				{
					1,
					2
				}, new int[]
				{
					1,
					2
				}, 4, new int[]
				{
					0,
					3,
					0,
					0
				}, new int[]
				{
					2,
					4,
					1,
					3
				})
			};
			// Matches SecondaryEntries in the first four arguments. It has 0 as the fifth argument
			// and single-zero last arrays.
			TableBuilder.FieldGroups = new ProbabilityTables[]
			{
				new ProbabilityTables(2, new int[]
				{
					0,
					0,
					0,
					0,
					0,
					1
				}, new int[]
				{
					0,
					2
				}, new int[]
				{
					0,
					2
				}, 0, new int[]
				{
					0
				}, new int[]
				{
					0
				}),
				new ProbabilityTables(2, new int[]
				{
					0,
					0,
					0,
					0,
					0,
					1
				}, new int[]
				{
					1,
					2
				}, new int[]
				{
					1,
					2
				}, 0, new int[]
				{
					0
				}, new int[]
				{
					0
				})
			};
			// This runs last, so every field that BuildSampleSlots reads has been assigned by now.
			TableBuilder.SampleSlots = TableBuilder.BuildSampleSlots();
		}
	}
}
