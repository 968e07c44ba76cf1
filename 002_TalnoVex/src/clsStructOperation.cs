/*
 * Builds and parses the binary messages of a socket protocol. Structures are marshalled into byte
 * arrays sized to the structure, optionally followed by a payload, and the whole buffer is
 * compressed through clsLIBGlobalVar.objZipUnZip before being written to a clsTcpState socket.
 * Received packets are read the other way: the leading bytes are copied or pinned and marshalled
 * back into MessageHeader, MessageHeaderDownload or DynamincDataLength, so parsing works on
 * uncompressed bytes. Dynamic messages start with a DynamincDataLength prefix whose iDataLength
 * gives the payload byte count, and the reader takes exactly that many bytes after the prefix. The
 * send helpers that catch exceptions log them through clsErrorWrite and return null or false
 * instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace TalnoVex
{
    /// <summary>
    /// Static helpers with no fields of their own; the shared state they touch is clsLIBGlobalVar's
    /// compressor, socket object and connection state.
    /// </summary>
    public class clsStructOperation
    {
        /// <summary>
        /// Convert Structure Data To Byte Array
        /// </summary>
        /// <param name="objStructure">Structure Object</param>
        /// <param name="iLength">Length of Structure</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] StructureToByteOnly(object objStructure, int iLength)
        {
            byte[] _destBuffer1;

            // The buffer is sized by the caller's iLength rather than by the structure; every
            // caller in this class passes Marshal.SizeOf of the same structure.
            _destBuffer1 = new byte[iLength];

            // Pinning keeps the array from moving while its address is the unmanaged target of
            // StructureToPtr.
            GCHandle _handle = GCHandle.Alloc(_destBuffer1, GCHandleType.Pinned);
            try
            {
                IntPtr d = _handle.AddrOfPinnedObject();
                // The third argument true makes the marshaller release old unmanaged data at the
                // target before writing; the target here is a freshly allocated zero-filled array.
                Marshal.StructureToPtr(objStructure, d, true);
            }
            catch (Exception)
            {
                // On any marshalling failure a zero-length array is returned instead of an
                // exception, and the finally block still unpins the buffer.
                return new byte[0];
            }
            finally
            {
                // Runs on both the normal path and the early return, so the pin is released in
                // every case.
                _handle.Free();
            }

            return _destBuffer1;
        }


        /// <summary>
        /// Convert structure to byte array and then Perform data compression
        /// </summary>
        /// <param name="objStructure">Structure Object</param>
        /// <param name="iLength">Length of Structure</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] StructureToByteCompress(object objStructure, int iLength)
        {
            // The marshalled bytes are compressed as one block; if marshalling failed, the empty
            // array is what gets compressed.
            byte[] _ByteStream = StructureToByteOnly(objStructure, iLength);

            return clsLIBGlobalVar.objZipUnZip.DataCompress(_ByteStream);
        }

        /// <summary>
        /// Get Structure Header From Received Byte Stream
        /// </summary>
        /// <param name="bReceivePacket">Byte array from socket</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static StructureDataType.MessageHeader GetMessageHeader(byte[] bReceivePacket)
        {
            // Only the first MESSAGE_HEADER_SIZE bytes are copied; a shorter packet makes
            // Array.Copy throw, and bytes past the header are ignored.
            byte[] _ReceiveBufferStream = new byte[clsLIBConst.MESSAGE_HEADER_SIZE];

            Array.Copy(bReceivePacket, _ReceiveBufferStream, clsLIBConst.MESSAGE_HEADER_SIZE);
            // The copy is pinned so PtrToStructure can read from its address.
            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(_ReceiveBufferStream, GCHandleType.Pinned);

            // PtrToStructure builds a new MessageHeader from the bytes in the structure's declared
            // field layout.
            TalnoVex.StructureDataType.MessageHeader _ReceivedHeaderStructure = (TalnoVex.StructureDataType.MessageHeader)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.MessageHeader));
            _ReceiveHeaderHandle.Free();
            return _ReceivedHeaderStructure;
        }

        /// <summary>
        /// Get Structure Header From Received Byte Stream
        /// </summary>
        /// <param name="bReceivePacket">Byte array from socket</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static StructureDataType.MessageHeaderDownload GetDownloadMessageHeader(byte[] bReceivePacket)
        {
            ushort iLength;

            TalnoVex.StructureDataType.MessageHeaderDownload _MessageHeaderDownload;

            _MessageHeaderDownload = new TalnoVex.StructureDataType.MessageHeaderDownload();

            // Unlike GetMessageHeader, the length comes from Marshal.SizeOf of
            // MessageHeaderDownload itself rather than a constant, and the cast to ushort keeps
            // its low 16 bits.
            iLength = (ushort)Marshal.SizeOf(_MessageHeaderDownload);

            byte[] _ReceiveBufferStream = new byte[iLength];

            // The packet must hold at least iLength bytes or Array.Copy throws.
            Array.Copy(bReceivePacket, _ReceiveBufferStream, iLength);
            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(_ReceiveBufferStream, GCHandleType.Pinned);

            TalnoVex.StructureDataType.MessageHeaderDownload _ReceivedHeaderStructure = (TalnoVex.StructureDataType.MessageHeaderDownload)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.MessageHeaderDownload));

            _ReceiveHeaderHandle.Free();
            return _ReceivedHeaderStructure;
        }

        /// <summary>
        /// Get Message Code From Received Byte Array
        /// </summary>
        /// <param name="bReceivePacket">Byte array from socket</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort GetMessageCode(byte[] bReceivePacket)
        {
            // Same header parse as GetMessageHeader, but only shMessageCode is handed back.
            byte[] _ReceiveBufferStream = new byte[clsLIBConst.MESSAGE_HEADER_SIZE];
            Array.Copy(bReceivePacket, _ReceiveBufferStream, clsLIBConst.MESSAGE_HEADER_SIZE);

            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(_ReceiveBufferStream, GCHandleType.Pinned);

            TalnoVex.StructureDataType.MessageHeader _ReceivedHeaderStructure = (TalnoVex.StructureDataType.MessageHeader)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.MessageHeader));
            _ReceiveHeaderHandle.Free();
            return _ReceivedHeaderStructure.shMessageCode;
        }

        /// <summary>
        /// Get Message Code From Received Byte Array
        /// </summary>
        /// <param name="bReceivePacket">Byte array from socket</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ushort GetMessageCode(byte[] bReceivePacket, out ushort iErrorCode)
        {
            byte[] _ReceiveBufferStream = new byte[clsLIBConst.MESSAGE_HEADER_SIZE];
            Array.Copy(bReceivePacket, _ReceiveBufferStream, clsLIBConst.MESSAGE_HEADER_SIZE);

            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(_ReceiveBufferStream, GCHandleType.Pinned);

            TalnoVex.StructureDataType.MessageHeader _ReceivedHeaderStructure = (TalnoVex.StructureDataType.MessageHeader)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.MessageHeader));
            _ReceiveHeaderHandle.Free();
            // The error code travels in the same header, so one parse yields both values.
            iErrorCode = _ReceivedHeaderStructure.shErrorCode;
            return _ReceivedHeaderStructure.shMessageCode;
        }

        /// <summary>
        /// Create header only message
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="iErrorCode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] CreateHeaderOnlyMessage(ushort msgCode, ushort iErrorCode)
        {
            // Stays null if any step throws, so callers get null rather than an exception.
            byte[] _SendBufferStream = null;
            try
            {
                StructureDataType.HeaderOnly structHeaderOnly = new StructureDataType.HeaderOnly();
                structHeaderOnly.structMessageHeader.shMessageCode = msgCode;
                structHeaderOnly.structMessageHeader.shErrorCode = iErrorCode;
                // shMessageSize is the uncompressed marshalled size of the whole HeaderOnly
                // structure, header included, not the size of the compressed bytes that are sent.
                structHeaderOnly.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structHeaderOnly);

                // The complete HeaderOnly structure is marshalled and compressed as one block.
                _SendBufferStream = StructureToByteCompress(structHeaderOnly, Marshal.SizeOf(structHeaderOnly));
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }

            return _SendBufferStream;
        }

        /// <summary>
        /// Send Header
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="iErrorCode"></param>
        /// <param name="state"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendMessageHeaderOnly(ushort msgCode, ushort iErrorCode, clsTcpState state)
        {
            try
            {
                // A null result from CreateHeaderOnlyMessage reaches Socket.Send, which throws,
                // and the catch below logs it.
                byte[] _SendBufferStream = CreateHeaderOnlyMessage(msgCode, iErrorCode);

                // When the socket reports it is not connected nothing is sent and the caller is
                // not told; a null wSocket throws and is logged.
                if (state.wSocket.Connected)
                {
                    state.wSocket.Send(_SendBufferStream);
                }
            }
            catch (Exception ex)
            {
                clsErrorWrite.WriteLogFiles(ex);
            }
        }

        /// <summary>
        /// Send Header
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="state"></param>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendMessageHeaderOnly(ushort msgCode, clsTcpState state)
        {
            try
            {
                // The header goes out with error code 0.
                byte[] _SendBufferStream = CreateHeaderOnlyMessage(msgCode, 0);

                if (state.wSocket.Connected)
                {
                    state.wSocket.Send(_SendBufferStream);
                }

            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }
        }

        /// <summary>
        /// Send User Data Request
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="iUserID"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SendDownloadRequest(ushort msgCode, uint iUserID)
        {
            // GetDownloadRequestStruct fills only the message size and code; the user ID is set
            // here.
            StructureDataType.DownloadRequest structSend = GetDownloadRequestStruct(msgCode);

            structSend.structHeader.iUserID = iUserID;

            // Sent through the global socket object and global connection state rather than a
            // caller-supplied state, and exceptions are not caught in this method.
            clsLIBGlobalVar.objTcpSocket.Send(structSend, clsLIBGlobalVar.objTcpState);
        }

        /// <summary>
        /// Create User Data Request
        /// </summary>
        /// <param name="msgCode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StructureDataType.DownloadRequest GetDownloadRequestStruct(ushort msgCode)
        {
            StructureDataType.DownloadRequest structSend = new StructureDataType.DownloadRequest();
            // shMessageSize is the marshalled size of the whole DownloadRequest, header included;
            // the remaining fields keep their default values.
            structSend.structHeader.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structSend);
            structSend.structHeader.structMessageHeader.shMessageCode = msgCode;

            return structSend;
        }


        /// <summary>
        /// Get the data length from the received packe
        /// </summary>
        /// <param name="bReceivePacket"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDynamicDataString(byte[] bReceivePacket)
        {
            TalnoVex.StructureDataType.DynamincDataLength structRequest;

            structRequest = new TalnoVex.StructureDataType.DynamincDataLength();

            // Size of the DynamincDataLength prefix; the payload starts right after it.
            ushort _sizeStruct = (ushort)Marshal.SizeOf(structRequest);

            byte[] _ReceiveBufferStream = new byte[_sizeStruct];

            // Array.Copy throws here if the packet is shorter than the prefix.
            Array.Copy(bReceivePacket, _ReceiveBufferStream, _sizeStruct);

            // The whole received packet is pinned and the prefix is read straight from its start.
            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
            structRequest = (TalnoVex.StructureDataType.DynamincDataLength)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.DynamincDataLength));
            _ReceiveHeaderHandle.Free();

            // If the prefix were 12 bytes and iDataLength 40, the packet would need at least 52
            // bytes and bytes 12 through 51 would be deserialized.
            return GetDynamicDataString(bReceivePacket, _ReceiveBufferStream, _sizeStruct, structRequest.iDataLength);
        }

        /// <param name="bReceivePacket"></param>
        /// <param name="bPart"></param>
        /// <param name="sizeStruct"></param>
        /// <param name="iDataLength"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDynamicDataString(byte[] bReceivePacket, byte[] bPart, ushort sizeStruct, uint iDataLength)
        {
            // bPart is reassigned to a new array of exactly iDataLength bytes, so the caller's
            // array is neither read nor filled; a length of 0 gives an empty payload.
            bPart = new Byte[iDataLength];
            // Copies the payload that follows the sizeStruct-byte prefix; the packet must hold
            // sizeStruct + iDataLength bytes or Array.Copy throws.
            Array.Copy(bReceivePacket, sizeStruct, bPart, 0, bPart.Length);
            // The payload is turned back into an object by clsObjectSerialize, and that object's
            // ToString result is returned.
            return clsObjectSerialize.ByteArrayToObject(bPart).ToString();
        }

        /// <summary>
        /// Get the data length from the received packe
        /// </summary>
        /// <param name="bReceivePacket"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetDynamicDataObject(byte[] bReceivePacket)
        {
            TalnoVex.StructureDataType.DynamincDataLength structRequest;

            structRequest = new TalnoVex.StructureDataType.DynamincDataLength();

            ushort _sizeStruct = (ushort)Marshal.SizeOf(structRequest);

            byte[] _ReceiveBufferStream = new byte[_sizeStruct];

            Array.Copy(bReceivePacket, _ReceiveBufferStream, _sizeStruct);

            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
            structRequest = (TalnoVex.StructureDataType.DynamincDataLength)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.DynamincDataLength));
            _ReceiveHeaderHandle.Free();

            // Same prefix parse as GetDynamicDataString; this variant returns the deserialized
            // object itself.
            return GetDynamicDataObject(bReceivePacket, _ReceiveBufferStream, _sizeStruct, structRequest.iDataLength);
        }

        /// <param name="bReceivePacket"></param>
        /// <param name="bPart"></param>
        /// <param name="sizeStruct"></param>
        /// <param name="iDataLength"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetDynamicDataObject(byte[] bReceivePacket, byte[] bPart, ushort sizeStruct, uint iDataLength)
        {
            bPart = new Byte[iDataLength];
            Array.Copy(bReceivePacket, sizeStruct, bPart, 0, bPart.Length);
            // The object from clsObjectSerialize is returned as is, and the caller casts it to the
            // type it expects.
            return clsObjectSerialize.ByteArrayToObject(bPart);
        }

        /// <param name="bReceivePacket"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetDynamicDataBytes(byte[] bReceivePacket)
        {
            byte[] _ReceiveBufferStream;
            TalnoVex.StructureDataType.DynamincDataLength structRequest;

            structRequest = new TalnoVex.StructureDataType.DynamincDataLength();

            ushort _sizeStruct = (ushort)Marshal.SizeOf(structRequest);

            _ReceiveBufferStream = new byte[_sizeStruct];

            Array.Copy(bReceivePacket, _ReceiveBufferStream, _sizeStruct);

            GCHandle _ReceiveHeaderHandle = GCHandle.Alloc(bReceivePacket, GCHandleType.Pinned);
            structRequest = (TalnoVex.StructureDataType.DynamincDataLength)Marshal.PtrToStructure(_ReceiveHeaderHandle.AddrOfPinnedObject(), typeof(TalnoVex.StructureDataType.DynamincDataLength));
            _ReceiveHeaderHandle.Free();

            // The prefix buffer is replaced by one of iDataLength bytes; a zero length gives an
            // empty array.
            _ReceiveBufferStream = new byte[structRequest.iDataLength];
            // The payload comes back unparsed; for messages built by SendDynamicListJson, once
            // decompressed, these are the UTF-8 JSON bytes that JsonClone.Deserialize reads.
            Array.Copy(bReceivePacket, _sizeStruct, _ReceiveBufferStream, 0, _ReceiveBufferStream.Length);
            return _ReceiveBufferStream;
        }

        /// <summary>
        /// Send Dynamic data message based on JSON
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="strVal"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SendDynamicListJson(ushort msgCode, object strVal, clsTcpState state)
        {
            try
            {
                // Builds the compressed JSON message; null means building failed and the exception
                // was already logged.
                byte[] _SendBufferStream = SendDynamicListJson(msgCode, strVal);

                if (_SendBufferStream == null)
                    return false;

                // True is returned only after Send on a connected socket; a null or disconnected
                // socket gives false with nothing sent.
                if (state.wSocket != null && state.wSocket.Connected)
                {
                    state.wSocket.Send(_SendBufferStream);

                    return true;
                }
                else
                {
                    _SendBufferStream = null;
                }
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }
            return false;
        }

        /// <param name="msgCode"></param>
        /// <param name="strVal"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] SendDynamicListJson(ushort msgCode, object strVal)
        {
            try
            {
                StructureDataType.DynamincDataLength structMessaageData = new StructureDataType.DynamincDataLength();
                // shMessageSize holds only the prefix size; the payload length goes separately in
                // iDataLength.
                structMessaageData.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structMessaageData);
                structMessaageData.structMessageHeader.shMessageCode = msgCode;

                byte[] _SendBufferStream = null;

                // The object is serialized as compact UTF-8 JSON.
                _SendBufferStream = JsonClone.Serialize(strVal);

                // The receiver uses this count to know how many bytes to take after the prefix.
                structMessaageData.iDataLength = Convert.ToUInt32(_SendBufferStream.Length);

                // Marshals the prefix into its own byte array, sized exactly to the structure.
                byte[] _SendBuff = StructureToByteOnly(structMessaageData, Marshal.SizeOf(structMessaageData));

                // Grows the array to prefix plus payload, with the prefix bytes kept at the front.
                Array.Resize(ref _SendBuff, _SendBuff.Length + _SendBufferStream.Length);

                // The payload lands right after the prefix: with a 12-byte prefix and 30 JSON
                // bytes the array is 42 bytes and the copy starts at offset 42 − 30 = 12.
                Array.Copy(_SendBufferStream, 0, _SendBuff, _SendBuff.Length - _SendBufferStream.Length, _SendBufferStream.Length);

                // Prefix and payload are compressed together, so the receiver must decompress
                // before it can read iDataLength.
                return (clsLIBGlobalVar.objZipUnZip.DataCompress(_SendBuff));
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }

            return null;
        }

        /// <param name="msgCode"></param>
        /// <param name="strVal"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SendDynamicDataStringMessage(ushort msgCode, object strVal, clsTcpState state)
        {
            try
            {
                // A null buffer from a failed build reaches Send and throws; the exception is
                // logged and false is returned.
                byte[] _SendBufferStream = GetDynamicDataStringMessageToSend(msgCode, strVal);

                // True only after Send on a connected socket; otherwise false with nothing sent.
                if (state.wSocket != null && state.wSocket.Connected)
                {
                    state.wSocket.Send(_SendBufferStream);

                    return true;
                }
                else
                {
                    _SendBufferStream = null;
                }
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }
            return false;
        }

        /// <summary>
        /// Same framing as the JSON builder, but the payload comes from
        /// clsObjectSerialize.ObjectToByteArray, the format that GetDynamicDataString and
        /// GetDynamicDataObject read back with ByteArrayToObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetDynamicDataStringMessageToSend(ushort msgCode, object strVal)
        {
            try
            {
                StructureDataType.DynamincDataLength structMessaageData = new StructureDataType.DynamincDataLength();
                structMessaageData.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structMessaageData);
                structMessaageData.structMessageHeader.shMessageCode = msgCode;

                byte[] _SendBufferStream = null;

                _SendBufferStream = clsObjectSerialize.ObjectToByteArray(strVal);

                // Byte count of the serialized payload, which the reader uses to slice it out
                // after the prefix.
                structMessaageData.iDataLength = Convert.ToUInt32(_SendBufferStream.Length);

                byte[] _SendBuff = StructureToByteOnly(structMessaageData, Marshal.SizeOf(structMessaageData));

                Array.Resize(ref _SendBuff, _SendBuff.Length + _SendBufferStream.Length);

                Array.Copy(_SendBufferStream, 0, _SendBuff, _SendBuff.Length - _SendBufferStream.Length, _SendBufferStream.Length);

                // Prefix and payload are compressed as one block; any exception above is logged
                // and null is returned instead.
                return (clsLIBGlobalVar.objZipUnZip.DataCompress(_SendBuff));
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }

            return null;
        }

        /// <summary>
        /// Frames a caller-supplied structure followed by raw btXml bytes; the structure is written
        /// as given, so any size or length fields in it are for the caller to set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] SendDynamicDataStringMessageToSend(object obj, byte[] btXml)
        {
            try
            {
                // Marshal.SizeOf(obj) takes the size from the object's runtime type; a type
                // without a marshalable layout throws here, and null is returned after logging.
                byte[] _SendBuff = StructureToByteOnly(obj, Marshal.SizeOf(obj));

                Array.Resize(ref _SendBuff, _SendBuff.Length + btXml.Length);

                // btXml is appended directly after the structure bytes, then the whole buffer is
                // compressed.
                Array.Copy(btXml, 0, _SendBuff, _SendBuff.Length - btXml.Length, btXml.Length);

                return clsLIBGlobalVar.objZipUnZip.DataCompress(_SendBuff);
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }

            return null;
        }

        /// <summary>
        /// Send Dynamic data message
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="iErrorCode"></param>
        /// <param name="strVal"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SendDynamicDataStringMessage(ushort msgCode, ushort iErrorCode, object strVal, clsTcpState state)
        {
            try
            {
                StructureDataType.DynamincDataLength structMessaageData = new StructureDataType.DynamincDataLength();
                structMessaageData.structMessageHeader.shMessageSize = (ushort)Marshal.SizeOf(structMessaageData);
                structMessaageData.structMessageHeader.shMessageCode = msgCode;
                // This overload also sets the header error code; otherwise it frames the payload
                // the same way as GetDynamicDataStringMessageToSend, but built inline.
                structMessaageData.structMessageHeader.shErrorCode = iErrorCode;

                byte[] _SendBufferStream = null;

                _SendBufferStream = clsObjectSerialize.ObjectToByteArray(strVal);

                structMessaageData.iDataLength = Convert.ToUInt32(_SendBufferStream.Length);

                byte[] _SendBuff = StructureToByteOnly(structMessaageData, Marshal.SizeOf(structMessaageData));
                Array.Resize(ref _SendBuff, _SendBuff.Length + _SendBufferStream.Length);
                Array.Copy(_SendBufferStream, 0, _SendBuff, _SendBuff.Length - _SendBufferStream.Length, _SendBufferStream.Length);
                // Compression happens before the connection check, so the message is built even
                // when it is then not sent.
                byte[] _ByteStream = clsLIBGlobalVar.objZipUnZip.DataCompress(_SendBuff);

                // True only after Send on a connected socket; a null or disconnected socket gives
                // false.
                if (state.wSocket != null && state.wSocket.Connected)
                {
                    state.wSocket.Send(_ByteStream);

                    return true;
                }
                else
                {
                    _ByteStream = null;
                    _SendBuff = null;
                }
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }
            return false;
        }

        /// <summary>
        /// Sends what SendDynamicDataStringMessageToSend builds; a null from it reaches Send and
        /// throws, which is logged and yields false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool SendDynamicDataStringMessage(object obj, byte[] btXml, clsTcpState state)
        {
            try
            {
                byte[] _SendBuff = SendDynamicDataStringMessageToSend(obj, btXml);

                if (state.wSocket != null && state.wSocket.Connected)
                {
                    state.wSocket.Send(_SendBuff);

                    return true;
                }
                else
                {
                    _SendBuff = null;
                }
            }
            catch (Exception exp)
            {
                clsErrorWrite.WriteLogFiles(exp);
            }
            return false;
        }
    }
}
