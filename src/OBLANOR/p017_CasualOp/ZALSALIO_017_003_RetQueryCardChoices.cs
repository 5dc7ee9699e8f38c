/*
 * Defines the reply for main order 17, sub order 3: a race value, a state integer and three lists
 * of Common_ActorInfo entries. GetBufSize and GetFullPackBufSize add up the bytes for these
 * fields. PutUnzipBuf writes the fields and ReadUnzipBuf reads them back in one fixed order: race,
 * pending items, state, cards, heroes. The make and read wrappers pass buffers to those two
 * methods. Each list goes out as a 16-bit count, and every entry in it carries its own 4-byte
 * length prefix.
 */
using System;
using System.Collections.Generic;

namespace OBLANOR.p017_CasualOp
{
    public class ZALSALIO_017_003_RetQueryCardChoices : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// Written as an 8-byte long and placed first in the body.
        /// </summary>
        private Int64 selectedRace;
        /// <summary>
        /// Entries are appended by addPendingSelectItems and by ReadUnzipBuf. The getter hands back
        /// this same list, so a caller's edits change what is encoded next.
        /// </summary>
        private List<Common.Common_ActorInfo> pendingSelectItems;
        /// <summary>
        /// Written as a 4-byte int between the pending items and the selected cards.
        /// </summary>
        private Int32 curState;
        private List<Common.Common_ActorInfo> selectedCards;
        private List<Common.Common_ActorInfo> selectedHeroes;

        /// <summary>
        /// Every list starts empty, so a fresh instance encodes three zero counts.
        /// </summary>
        public ZALSALIO_017_003_RetQueryCardChoices()
        {
            selectedRace = 0;
            pendingSelectItems = new List<Common.Common_ActorInfo>();
            curState = 0;
            selectedCards = new List<Common.Common_ActorInfo>();
            selectedHeroes = new List<Common.Common_ActorInfo>();
        }

        /// <summary>
        /// Together, these two bytes identify this message and are the ones makeFullPackage writes
        /// ahead of the body.
        /// </summary>
        public Byte getMainOrder(){ return 17; }
        public Byte getSubOrder(){ return 3; }

        public Int64 getSelectedRace(){ return selectedRace; }
        public void setSelectedRace(Int64 _selectedRace) { selectedRace = _selectedRace;  }
        public List<Common.Common_ActorInfo> getPendingSelectItems(){ return pendingSelectItems; }
        public void addPendingSelectItems(Common.Common_ActorInfo _pendingSelectItems) { pendingSelectItems.Add(_pendingSelectItems);  }
        public Int32 getCurState(){ return curState; }
        public void setCurState(Int32 _curState) { curState = _curState;  }
        public List<Common.Common_ActorInfo> getSelectedCards(){ return selectedCards; }
        public void addSelectedCards(Common.Common_ActorInfo _selectedCards) { selectedCards.Add(_selectedCards);  }
        public List<Common.Common_ActorInfo> getSelectedHeroes(){ return selectedHeroes; }
        public void addSelectedHeroes(Common.Common_ActorInfo _selectedHeroes) { selectedHeroes.Add(_selectedHeroes);  }

        /// <summary>
        /// Adds 8 for the race, a 2-byte count per list, 4 for the state, and 4 plus the entry's
        /// own size for each entry. With all lists empty this gives 8+2+4+2+2 = 18. One pending
        /// entry of size 10 raises it to 32.
        /// </summary>
        public Int32 GetBufSize()
        {
            Int32 _retSize = 0;
            _retSize += 8;//selectedRace
            _retSize += 2;//pendingSelectItems
            for(Int32 i = 0; i < pendingSelectItems.Count; ++i)
            {
                _retSize += 4 + pendingSelectItems[i].GetBufSize(); //pendingSelectItems
            }
            // This 4 counts curState, which sits on the wire after the pending entries.
            _retSize += 4;
            _retSize += 2;//selectedCards
            for(Int32 i = 0; i < selectedCards.Count; ++i)
            {
                _retSize += 4 + selectedCards[i].GetBufSize(); //selectedCards
            }
            _retSize += 2;//selectedHeroes
            for(Int32 i = 0; i < selectedHeroes.Count; ++i)
            {
                _retSize += 4 + selectedHeroes[i].GetBufSize(); //selectedHeroes
            }
           
            return _retSize;
        }
        /// <summary>
        /// Need to set 2 bytes in the beginning of this buffer size
        /// </summary>
        public Int32 GetFullPackBufSize()
        {
            // Starts at 2 for the main and sub order bytes and then repeats GetBufSize's sum, so
            // with empty lists it gives 20.
            Int32 nSize = 2;
            nSize += 8;//selectedRace
            nSize += 2;//pendingSelectItems
            for (Int32 i = 0; i < pendingSelectItems.Count; ++i)
            {
                nSize += 4 + pendingSelectItems[i].GetBufSize(); //pendingSelectItems
            }
            nSize += 4;
            nSize += 2;//selectedCards
            for (Int32 i = 0; i < selectedCards.Count; ++i)
            {
                nSize += 4 + selectedCards[i].GetBufSize(); //selectedCards
            }
            nSize += 2;//selectedHeroes
            for (Int32 i = 0; i < selectedHeroes.Count; ++i)
            {
                nSize += 4 + selectedHeroes[i].GetBufSize(); //selectedHeroes
            }
           
            return nSize;
        }
        /// <summary>
        /// Reads the body only, with no order bytes, so the buffer must already be past any order
        /// header. Decoded entries are appended to the existing lists, so reading into a non-empty
        /// instance keeps the old entries as well.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            selectedRace = _buf.getLong();
            // The count is signed 16-bit. A zero or negative count skips the loop.
            Int16 nPendingSelectItemsSize = _buf.getShort();
            for( Int32 i = 0; i < nPendingSelectItemsSize; ++i )
            {
                Common.Common_ActorInfo _tempPendingSelectItems = new Common.Common_ActorInfo();
                // The length prefix is recorded before the entry is decoded. Moving to nActPos +
                // nSize after decoding leaves the buffer exactly at the next field, however many
                // bytes the entry's own reader used.
                Int32 nSize = _buf.getInt();
                Int32 nActPos = _buf.getCurPos();
                _tempPendingSelectItems.ReadUnzipBuf(_buf);
                _buf.setPosition(nActPos + nSize);
                pendingSelectItems.Add(_tempPendingSelectItems);
            }
            curState = _buf.getInt();
            Int16 nSelectedCardsSize = _buf.getShort();
            for( Int32 i = 0; i < nSelectedCardsSize; ++i )
            {
                Common.Common_ActorInfo _tempSelectedCards = new Common.Common_ActorInfo();
                Int32 nSize = _buf.getInt();
                Int32 nActPos = _buf.getCurPos();
                _tempSelectedCards.ReadUnzipBuf(_buf);
                _buf.setPosition(nActPos + nSize);
                selectedCards.Add(_tempSelectedCards);
            }
            Int16 nSelectedHeroesSize = _buf.getShort();
            for( Int32 i = 0; i < nSelectedHeroesSize; ++i )
            {
                Common.Common_ActorInfo _tempSelectedHeroes = new Common.Common_ActorInfo();
                Int32 nSize = _buf.getInt();
                Int32 nActPos = _buf.getCurPos();
                _tempSelectedHeroes.ReadUnzipBuf(_buf);
                _buf.setPosition(nActPos + nSize);
                selectedHeroes.Add(_tempSelectedHeroes);
            }
        }
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(selectedRace);
            // The count is cast to Int16, so each list's length must fit in a signed 16-bit value.
            _buf.putShort((Int16)pendingSelectItems.Count);
            for( Int32 i = 0; i < pendingSelectItems.Count; ++i )
            {
                // This prefix is the size the reader later uses to jump past the entry.
                _buf.putInt( pendingSelectItems[i].GetBufSize());
                pendingSelectItems[i].PutUnzipBuf(_buf);
            }
            _buf.putInt(curState);
            _buf.putShort((Int16)selectedCards.Count);
            for( Int32 i = 0; i < selectedCards.Count; ++i )
            {
                _buf.putInt( selectedCards[i].GetBufSize());
                selectedCards[i].PutUnzipBuf(_buf);
            }
            _buf.putShort((Int16)selectedHeroes.Count);
            for( Int32 i = 0; i < selectedHeroes.Count; ++i )
            {
                _buf.putInt( selectedHeroes[i].GetBufSize());
                selectedHeroes[i].PutUnzipBuf(_buf);
            }
        }

        public Byte[] makeFullPackage()
        {
            // The extra 2 bytes hold the main and sub order bytes, written before the body.
            Int32 nSize = GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            buf.put(17);
            buf.put(3);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            // A null buffer returns quietly and writes nothing.
            if (null == _recBuf)
            {
                return;
            }
            _recBuf.put(17);
			_recBuf.put(3);
            PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Encodes the body alone, with no order bytes, into a buffer sized by GetBufSize.
        /// </summary>
        public Byte[] makePackage()
        {
            Int32 nSize = GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(nSize);
            PutUnzipBuf(buf);
            return buf.getBuf();
        }

        /// <summary>
        /// Wraps the array in a new ALProtocolBuf and decodes it as a bare body.
        /// </summary>
        public void readPackage(Byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf albuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            ReadUnzipBuf(albuf);
        }

        /// <summary>
        /// Decodes from the caller's buffer, which moves that buffer's position forward.
        /// </summary>
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }

    }
}
