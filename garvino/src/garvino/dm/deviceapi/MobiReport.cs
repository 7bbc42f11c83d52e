/*
 * Base for paged report screens. A subclass supplies the collection size, page size, data
 * processing and screen generation. This class keeps the paging cursor, a lock and the screen
 * lines. setData swaps in new data under the lock and rebuilds the screen, while nextPage and
 * previousPage move the cursor one page at a time under the same lock. optimizeLineData packs
 * encoded byte lines into 32-byte blocks. getLightwaveFooterData builds a footer from a layout
 * tag, a centred text position and the encoded text.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace garvino.dm.deviceapi
{
	
	public abstract partial class MobiReport : java.lang.Object, IMobiReport
	{
		public static byte FG_COLOR = 255;
		public static byte BG_COLOR = 0;
		public static byte TOUCH_OFFSET = 85;
		public static byte KWIK_OFFSET = 0;
		public static byte OFFSET = 0;
		public static byte LIGHTWAVE_CHARACTER_SIZE_IN_PIXEL_WHEN_COL_IS_26 = 13;
		
		internal java.util.logging.Logger logger;
		/// <summary>
		/// Same lock object as reportLock; nextPage, previousPage and setData all take it through
		/// this property.
		/// </summary>
		protected internal java.util.concurrent.locks.ReentrantLock @lock
		{
			get
			{
				return reportLock;
			}
			internal set
			{
				reportLock = value;
			}
		}
		
		/// <summary>
		/// Index of the first item on the current page, starting at 0 and moved in steps of
		/// getItemsPerPage.
		/// </summary>
		protected internal int currentItemNumber;
		
		internal java.util.concurrent.locks.ReentrantLock reportLock;
		
		protected internal java.util.List screenLines;
		
		protected internal IMobiReportData data;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MobiReport()
		{
			logger = java.util.logging.Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MobiReport).TypeHandle).getName());
			currentItemNumber = 0;
			reportLock = new java.util.concurrent.locks.ReentrantLock();
			screenLines = new java.util.ArrayList(20);
			data = null;
		}
		
		public abstract int getCollectionSize();
		
		public abstract int getItemsPerPage();
		
		protected internal abstract void  processData();
		
		protected internal abstract void  generateMobiScreenData();
		
		public abstract java.util.List getCurrentScreen();
		
		public abstract MobiReportType getReportType();
		
		/// <summary>
		/// Packs byte arrays from lines, in order, into one 32-byte block. It stops at the first array
		/// that would overflow the block, and unused bytes stay zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] optimizeOneLine(java.util.List lines, int pendingLength)
		{
			int offset = 0;
			byte[] result = new byte[32];
			for (java.util.Iterator it = lines.iterator(); it.hasNext(); )
			{
				byte[] line = (byte[]) it.next();
				if (offset + line.Length > result.Length)
				{
					break;
				}
				else
				{
					System.Array.Copy(line, 0, result, offset, line.Length);
				}
				offset += line.Length;
			}
			return result;
		}
		
		protected internal virtual string getLighwaveFooterString()
		{
			return "";
		}
		
		public static byte getLsb(int i)
		{
			return System.Convert.ToByte(i & 255);
		}
		
		public virtual int getTotalY()
		{
			return 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual byte[] getEncodedBytes(string text, string charsetName)
		{
			try
			{
				return java.lang.String.instancehelper_getBytes(text, charsetName);
			}
			catch (java.io.UnsupportedEncodingException e)
			{
				logger.warning(new java.lang.StringBuilder().append(java.lang.String.format("Could not create %s byte array. ", new object[]{charsetName})).append(e).toString());
			}
			
			// Falls back to the platform default charset after logging the charset name that was
			// refused.
			return java.lang.String.instancehelper_getBytes(text);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  nextPage()
		{
			
			@lock.@lock();
			try
			{
			
				logger.info("Preparing next page");
			
				// Advances only if the next page start stays within the last index: with 25 items
				// (last index 24) and 10 per page, 10 moves to 20, but 20 stays, since 30 exceeds
				// 24.
				int lastIndex = getCollectionSize() - 1;
			
				if(currentItemNumber + getItemsPerPage() > lastIndex)
					currentItemNumber = currentItemNumber;
				else
					currentItemNumber += getItemsPerPage();
			
			}
			finally
			{
				@lock.unlock();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  previousPage()
		{
			@lock.@lock();
			
			logger.info("Preparing previous page");
			
			// Steps back only if the result stays at or above 0, so the first page stays put.
			if (currentItemNumber - getItemsPerPage() < 0)
				currentItemNumber = currentItemNumber;
			else
				currentItemNumber -= getItemsPerPage();
			
			@lock.unlock();
		}
		
		/// <summary>
		/// If the current item is past the last index of items, steps back by enough whole pages to
		/// cover the overshoot, never below 0. Example: item 30, 25 entries and 10 per page give an
		/// overshoot of 6, so one page back, giving 20.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int validateCurrentItemNumber(java.util.List items)
		{
			int itemNumber = currentItemNumber;
			
			int lastIndex = items.size() - 1;
			
			if (itemNumber > lastIndex)
			{
				int overshoot = itemNumber - lastIndex;
				
				int remainder;
				
				int remainderPageSize = getItemsPerPage();
				if (remainderPageSize == - 1) 
					remainder = 0;
				else
					remainder = overshoot % remainderPageSize;
				
				int pagesBack;
				
				int quotientPageSize = getItemsPerPage();
				// A page size of -1 makes pagesBack equal -overshoot, so the subtraction below
				// lands exactly on lastIndex; item 30 with 25 items gives 24.
				if (quotientPageSize == - 1) 
					pagesBack = -overshoot;
				else
					pagesBack = overshoot / quotientPageSize;
				
				// A partial page of overshoot still costs a whole page: 6 over with 10 per page
				// gives 0 full pages plus one.
				if (remainder > 0)
				{
					pagesBack++;
				}
				
				itemNumber -= pagesBack * getItemsPerPage();
				// The clamp keeps the cursor valid when stepping back passes the start, including
				// an empty list where lastIndex is -1.
				if (itemNumber < 0)
				{
					itemNumber = 0;
				}
			}
			
			return itemNumber;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setData(IMobiReportData imrd)
		{
			@lock.@lock();
			try
			{
			
				logger.info("Updating report data");
			
				data = imrd;
				// Cleared before the hooks run so the screen is rebuilt from scratch, with the
				// lock still held for both hooks.
				screenLines.clear();
				processData();
				generateMobiScreenData();
			
			}
			finally
			{
				@lock.unlock();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List optimizeLineData(java.util.List lines)
		{
			
			int pendingLength = 0;
			java.util.ArrayList optimizedLines = new java.util.ArrayList(10);
			java.util.ArrayList pendingLines = new java.util.ArrayList(10);
			
			for (java.util.Iterator it = lines.iterator(); it.hasNext(); )
			{
				byte[] byteLine = (byte[]) it.next();
				
				// A line longer than one block first flushes whatever is pending, then is cut into
				// full 32-byte blocks.
				if (byteLine.Length > 32)
				{
					if (pendingLines.size() > 0)
					{
						optimizedLines.add(optimizeOneLine(pendingLines, pendingLength));
						pendingLines.clear();
					}
					
					int remaining = byteLine.Length;
					int offset = 0;
					// Strict > 32 keeps the tail between 1 and 32 bytes: a 64-byte line yields one
					// block here and a 32-byte tail left pending.
					while (remaining > 32)
					{
						byte[] block = new byte[32];
						System.Array.Copy(byteLine, offset, block, 0, 32);
						
					    optimizedLines.add(block);
					    offset += 32;
					    remaining = byteLine.Length - offset;
				    }
				
					pendingLength = remaining;
					
					byte[] remainder = new byte[pendingLength];
					
				    System.Array.Copy(byteLine, offset, remainder, 0, pendingLength);
					
					pendingLines.add(remainder);
					
				}
				else if (byteLine.Length + pendingLength < 32)
				{
					pendingLines.add(byteLine);
					pendingLength += byteLine.Length;
				}
				else
				{
					// Nothing is pending before the first line, so there is no block to flush.
					if (pendingLines.size() > 0)
						optimizedLines.add(optimizeOneLine(pendingLines, pendingLength));
					pendingLines.clear();
					pendingLines.add(byteLine);
					pendingLength = byteLine.Length;
				}
			}
			
			// Flushes the last group; every element of the returned list is 32 bytes, short groups
			// padded with zeros by optimizeOneLine.
			if (!pendingLines.isEmpty())
			{
				optimizedLines.add(optimizeOneLine(pendingLines, pendingLength));
			}
			
			return optimizedLines;
		}
		
		public virtual bool isDelayedWrite()
		{
			return false;
		}
		
		public virtual int getWriteDelayMS()
		{
			return 60;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual java.util.ArrayList getLightwaveFooterData()
		{
			java.util.ArrayList footerData = new java.util.ArrayList();
			
			footerData.add(new byte[]{(byte) PG_NUM_ROWS_COLS_TAG, (byte) 26, (byte) 12});
			
			string footer = getLighwaveFooterString();
			
			// Centres the text on a 480-pixel width: an 8-character footer is 104 pixels wide, so
			// x = 188, and the default empty footer gives 240.
			int textWidth = java.lang.String.instancehelper_length(footer) * (sbyte) LIGHTWAVE_CHARACTER_SIZE_IN_PIXEL_WHEN_COL_IS_26;
			int x = (480 - textWidth) / 2;
			
			// getTotalY is cast to byte, so only its low 8 bits are sent; the base class returns
			// 0.
			footerData.add(new byte[]{(byte) PG_SETTEXTPOS_TAG, getMsb(x), getLsb(x), (byte) getTotalY()});
			
			footerData.add(getEncodedBytes(footer, "UTF-8"));
			
			return footerData;
		}
	}
}
