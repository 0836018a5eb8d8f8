/*
 * Defines five immutable request records and, for each one, a converter that moves it to and from
 * a big-endian byte stream. Each record keeps its values in readonly backing fields set through
 * init-only properties. Equality, hashing, printing, copying and deconstruction all walk those
 * fields in declaration order. Each converter reads fields in constructor-parameter order, writes
 * them in that same order, and sizes a buffer as the sum of the per-field sizes, handing every
 * field to a shared element converter. Array members are held by reference, so equality and
 * hashing of those members depend on array identity, not contents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;

#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 0105

namespace Bralatra.Sdk.Spark {
    /// <summary>
    /// Request carrying a string id, a key byte array, two arrays of element records and a count;
    /// all five values are fixed once construction or a `with` initializer finishes.
    /// </summary>
    public record ExternalPrepareClaimRequest: IEquatable<ExternalPrepareClaimRequest> {
        private readonly string _transferId;
        /// <summary>
        /// Stores the caller's array reference, so later writes to that array by the caller show
        /// through this record and its copies.
        /// </summary>
        private readonly byte[] _senderIdentityPublicKey;
        private readonly ExternalClaimLeafInput[] _leaves;
        private readonly ExternalOperatorRecipient[] _operatorRecipients;
        private readonly uint _threshold;
        /// <summary>
        /// Routes each argument through its init accessor; no value is checked, so null strings or
        /// arrays are stored as given and only fail later in code that dereferences them.
        /// </summary>
        public ExternalPrepareClaimRequest(string transferId, byte[] senderIdentityPublicKey, ExternalClaimLeafInput[] leaves, ExternalOperatorRecipient[] operatorRecipients, uint threshold) {
            this.transferId = transferId;
            this.senderIdentityPublicKey = senderIdentityPublicKey;
            this.leaves = leaves;
            this.operatorRecipients = operatorRecipients;
            this.threshold = threshold;
        }

            /// <summary>
            /// Equals compares this value, so an instance of a derived record never equals a plain
            /// instance of this type even when every field matches.
            /// </summary>
            protected virtual System.Type EqualityContract {
                get {
                    return typeof(ExternalPrepareClaimRequest);
                }
            }
            /// <summary>
            /// Init-only: settable in the constructor, the copy constructor or a `with` expression,
            /// and read-only afterwards.
            /// </summary>
            public string transferId {
            get {
                return _transferId;
            }
            init {
                _transferId = value;
            }
        }
        public byte[] senderIdentityPublicKey {
            get {
                return _senderIdentityPublicKey;
            }
            init {
                _senderIdentityPublicKey = value;
            }
        }
        public ExternalClaimLeafInput[] leaves {
            get {
                return _leaves;
            }
            init {
                _leaves = value;
            }
        }
        public ExternalOperatorRecipient[] operatorRecipients {
            get {
                return _operatorRecipients;
            }
            init {
                _operatorRecipients = value;
            }
        }
        public uint threshold {
            get {
                return _threshold;
            }
            init {
                _threshold = value;
            }
        }
        /// <summary>
        /// Produces "TypeName { members }"; PrintMembers supplies the member text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ExternalPrepareClaimRequest");
            s.Append(" { ");
            // PrintMembers here always returns true, so a space is always written before the
            // closing brace.
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// Writes "name = value" pairs in declaration order, separated by ", ". A derived record
        /// can override this to add its own members.
        /// </summary>
        protected virtual bool PrintMembers(StringBuilder builder) {
            // Throws InsufficientExecutionStackException instead of overflowing the stack if
            // printing nested records recurses too deeply.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("transferId = ");
            // A null transferId appends nothing, leaving "transferId = ," in the output.
            builder.Append(transferId);
            builder.Append(", senderIdentityPublicKey = ");
            // Arrays have no content-printing overload, so the array's type name is appended (for
            // example "System.Byte[]"), not its bytes.
            builder.Append(senderIdentityPublicKey);
            builder.Append(", leaves = ");
            builder.Append(leaves);
            builder.Append(", operatorRecipients = ");
            builder.Append(operatorRecipients);
            builder.Append(", threshold = ");
            builder.Append(threshold);
            return true;
        }
        public override int GetHashCode()
        {
            // Starts from the hash of EqualityContract, then repeatedly multiplies by -1521134295
            // and adds the next member's hash in declaration order. Array members contribute
            // identity-based hashes, which keeps this consistent with Equals.
            return ((((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(transferId)) * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(senderIdentityPublicKey)) * -1521134295 + EqualityComparer<ExternalClaimLeafInput[]>.Default.GetHashCode(leaves)) * -1521134295 + EqualityComparer<ExternalOperatorRecipient[]>.Default.GetHashCode(operatorRecipients)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(threshold);
        }
        /// <summary>
        /// Checks every member in declaration order and returns false at the first mismatch.
        /// </summary>
        public virtual bool Equals(ExternalPrepareClaimRequest? other)
        {
            // The same reference, including both sides being this instance, is equal without
            // comparing members.
            if ((object)this == (object?)other) return true;
            if ((object?)other == null) return false;
            // Rejects objects whose runtime record type differs, keeping equality symmetric across
            // derived types.
            if (EqualityContract != other.EqualityContract) return false;
            if (!EqualityComparer<string>.Default.Equals(transferId, other.transferId)) return false;
            // The default comparer for arrays uses reference equality, so two requests with
            // identical key bytes in separate arrays are not equal.
            if (!EqualityComparer<byte[]>.Default.Equals(senderIdentityPublicKey, other.senderIdentityPublicKey)) return false;
            if (!EqualityComparer<ExternalClaimLeafInput[]>.Default.Equals(leaves, other.leaves)) return false;
            if (!EqualityComparer<ExternalOperatorRecipient[]>.Default.Equals(operatorRecipients, other.operatorRecipients)) return false;
            if (!EqualityComparer<uint>.Default.Equals(threshold, other.threshold)) return false;
            return true;
        }
        /// <summary>
        /// Used by `with` expressions; it copies array references rather than contents, so the copy
        /// and the original share the same arrays.
        /// </summary>
        protected ExternalPrepareClaimRequest(ExternalPrepareClaimRequest original) {
            transferId = original.transferId;
            senderIdentityPublicKey = original.senderIdentityPublicKey;
            leaves = original.leaves;
            operatorRecipients = original.operatorRecipients;
            threshold = original.threshold;
        }
        /// <summary>
        /// Outputs are in constructor order, so `var (id, key, leaves, recipients, threshold) =
        /// request;` lines up with construction.
        /// </summary>
        public void Deconstruct(out string transferId, out byte[] senderIdentityPublicKey, out ExternalClaimLeafInput[] leaves, out ExternalOperatorRecipient[] operatorRecipients, out uint threshold) {
            transferId = this.transferId;
            senderIdentityPublicKey = this.senderIdentityPublicKey;
            leaves = this.leaves;
            operatorRecipients = this.operatorRecipients;
            threshold = this.threshold;
        }
    }
    /// <summary>
    /// Serializes the claim request as its five fields back to back, with no tag or length of its
    /// own.
    /// </summary>
    class FfiConverterTypeExternalPrepareClaimRequest: FfiConverterRustBuffer<ExternalPrepareClaimRequest> {
    /// <summary>
    /// Every caller shares this single instance; it holds no per-call state.
    /// </summary>
    public static FfiConverterTypeExternalPrepareClaimRequest INSTANCE = new FfiConverterTypeExternalPrepareClaimRequest();

        /// <summary>
        /// C# evaluates arguments left to right, so the stream is consumed in constructor order:
        /// string, bytes, leaf sequence, recipient sequence, then uint. This order must match
        /// Write.
        /// </summary>
        public override ExternalPrepareClaimRequest Read(BigEndianStream stream) {
                return new ExternalPrepareClaimRequest(FfiConverterString.INSTANCE.Read(stream), FfiConverterByteArray.INSTANCE.Read(stream), FfiConverterSequenceTypeExternalClaimLeafInput.INSTANCE.Read(stream), FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.Read(stream), FfiConverterUInt32.INSTANCE.Read(stream));
        }

        /// <summary>
        /// The byte count is the sum of each field converter's size, so a buffer sized by this call
        /// fits exactly what Write emits.
        /// </summary>
        public override int AllocationSize(ExternalPrepareClaimRequest value) {
            return FfiConverterString.INSTANCE.AllocationSize(value.transferId) + FfiConverterByteArray.INSTANCE.AllocationSize(value.senderIdentityPublicKey) + FfiConverterSequenceTypeExternalClaimLeafInput.INSTANCE.AllocationSize(value.leaves) + FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.AllocationSize(value.operatorRecipients) + FfiConverterUInt32.INSTANCE.AllocationSize(value.threshold);
        }

        /// <summary>
        /// The field order here defines the wire layout. Reordering these calls without changing
        /// Read the same way makes round trips misread every field after the change.
        /// </summary>
        public override void Write(ExternalPrepareClaimRequest value, BigEndianStream stream) {
                FfiConverterString.INSTANCE.Write(value.transferId, stream);
                FfiConverterByteArray.INSTANCE.Write(value.senderIdentityPublicKey, stream);
                FfiConverterSequenceTypeExternalClaimLeafInput.INSTANCE.Write(value.leaves, stream);
                FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.Write(value.operatorRecipients, stream);
                FfiConverterUInt32.INSTANCE.Write(value.threshold, stream);
        }
    }



    /// <summary>
    /// Request carrying only a recipient array and a count. It follows the same equality, hashing
    /// and copy rules as the claim request.
    /// </summary>
    public record ExternalPrepareLightningReceiveRequest: IEquatable<ExternalPrepareLightningReceiveRequest> {
        private readonly ExternalOperatorRecipient[] _operatorRecipients;
        private readonly uint _threshold;
        /// <summary>
        /// Neither argument is validated; a null array is stored and reaches the converter
        /// unchanged.
        /// </summary>
        public ExternalPrepareLightningReceiveRequest(ExternalOperatorRecipient[] operatorRecipients, uint threshold) {
            this.operatorRecipients = operatorRecipients;
            this.threshold = threshold;
        }

            protected virtual System.Type EqualityContract {
                get {
                    return typeof(ExternalPrepareLightningReceiveRequest);
                }
            }
            public ExternalOperatorRecipient[] operatorRecipients {
            get {
                return _operatorRecipients;
            }
            init {
                _operatorRecipients = value;
            }
        }
        public uint threshold {
            get {
                return _threshold;
            }
            init {
                _threshold = value;
            }
        }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ExternalPrepareLightningReceiveRequest");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder) {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("operatorRecipients = ");
            // Appends the array's type name, not its elements.
            builder.Append(operatorRecipients);
            builder.Append(", threshold = ");
            builder.Append(threshold);
            return true;
        }
        public override int GetHashCode()
        {
            // Two-member form of the same multiply-and-add mix: the contract hash, then
            // recipients, then threshold.
            return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ExternalOperatorRecipient[]>.Default.GetHashCode(operatorRecipients)) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(threshold);
        }
        public virtual bool Equals(ExternalPrepareLightningReceiveRequest? other)
        {
            if ((object)this == (object?)other) return true;
            if ((object?)other == null) return false;
            if (EqualityContract != other.EqualityContract) return false;
            // Recipient arrays match only when they are the same array instance.
            if (!EqualityComparer<ExternalOperatorRecipient[]>.Default.Equals(operatorRecipients, other.operatorRecipients)) return false;
            if (!EqualityComparer<uint>.Default.Equals(threshold, other.threshold)) return false;
            return true;
        }
        /// <summary>
        /// Copies the recipients reference, so a `with` copy shares the array with its source.
        /// </summary>
        protected ExternalPrepareLightningReceiveRequest(ExternalPrepareLightningReceiveRequest original) {
            operatorRecipients = original.operatorRecipients;
            threshold = original.threshold;
        }
        public void Deconstruct(out ExternalOperatorRecipient[] operatorRecipients, out uint threshold) {
            operatorRecipients = this.operatorRecipients;
            threshold = this.threshold;
        }
    }
    /// <summary>
    /// Wire form is the recipient sequence followed by the uint, with nothing between them.
    /// </summary>
    class FfiConverterTypeExternalPrepareLightningReceiveRequest: FfiConverterRustBuffer<ExternalPrepareLightningReceiveRequest> {
    public static FfiConverterTypeExternalPrepareLightningReceiveRequest INSTANCE = new FfiConverterTypeExternalPrepareLightningReceiveRequest();

        /// <summary>
        /// Reads the sequence first and the uint second, matching the write order below.
        /// </summary>
        public override ExternalPrepareLightningReceiveRequest Read(BigEndianStream stream) {
                return new ExternalPrepareLightningReceiveRequest(FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.Read(stream), FfiConverterUInt32.INSTANCE.Read(stream));
        }

        /// <summary>
        /// Sum of the two field sizes, matching exactly what Write emits.
        /// </summary>
        public override int AllocationSize(ExternalPrepareLightningReceiveRequest value) {
            return FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.AllocationSize(value.operatorRecipients) + FfiConverterUInt32.INSTANCE.AllocationSize(value.threshold);
        }

        /// <summary>
        /// Same order as Read; swapping these two lines would desynchronize both directions.
        /// </summary>
        public override void Write(ExternalPrepareLightningReceiveRequest value, BigEndianStream stream) {
                FfiConverterSequenceTypeExternalOperatorRecipient.INSTANCE.Write(value.operatorRecipients, stream);
                FfiConverterUInt32.INSTANCE.Write(value.threshold, stream);
        }
    }



    /// <summary>
    /// Request pairing a uint with a byte array, with the same equality and copy rules as the
    /// records above.
    /// </summary>
    public record ExternalPrepareStaticDepositClaimRequest: IEquatable<ExternalPrepareStaticDepositClaimRequest> {
        private readonly uint _index;
        private readonly byte[] _userStatement;
        /// <summary>
        /// Any uint is accepted, including zero and uint.MaxValue; the byte array may be null or
        /// empty.
        /// </summary>
        public ExternalPrepareStaticDepositClaimRequest(uint index, byte[] userStatement) {
            this.index = index;
            this.userStatement = userStatement;
        }

            protected virtual System.Type EqualityContract {
                get {
                    return typeof(ExternalPrepareStaticDepositClaimRequest);
                }
            }
            public uint index {
            get {
                return _index;
            }
            init {
                _index = value;
            }
        }
        public byte[] userStatement {
            get {
                return _userStatement;
            }
            init {
                _userStatement = value;
            }
        }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ExternalPrepareStaticDepositClaimRequest");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        /// <summary>
        /// For index 7 and any non-null array, ToString yields
        /// "ExternalPrepareStaticDepositClaimRequest { index = 7, userStatement = System.Byte[] }".
        /// </summary>
        protected virtual bool PrintMembers(StringBuilder builder) {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("index = ");
            builder.Append(index);
            builder.Append(", userStatement = ");
            builder.Append(userStatement);
            return true;
        }
        public override int GetHashCode()
        {
            // A uint hashes to its own bit pattern, so two requests with the same index but
            // different array instances usually differ only through the array term.
            return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(index)) * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(userStatement);
        }
        public virtual bool Equals(ExternalPrepareStaticDepositClaimRequest? other)
        {
            if ((object)this == (object?)other) return true;
            if ((object?)other == null) return false;
            if (EqualityContract != other.EqualityContract) return false;
            // Compares the uint by value; the byte array that follows is compared by reference.
            if (!EqualityComparer<uint>.Default.Equals(index, other.index)) return false;
            if (!EqualityComparer<byte[]>.Default.Equals(userStatement, other.userStatement)) return false;
            return true;
        }
        /// <summary>
        /// A `with { index = 8 }` copy keeps pointing at the original userStatement array.
        /// </summary>
        protected ExternalPrepareStaticDepositClaimRequest(ExternalPrepareStaticDepositClaimRequest original) {
            index = original.index;
            userStatement = original.userStatement;
        }
        public void Deconstruct(out uint index, out byte[] userStatement) {
            index = this.index;
            userStatement = this.userStatement;
        }
    }
    /// <summary>
    /// Wire form is the uint followed by the byte array.
    /// </summary>
    class FfiConverterTypeExternalPrepareStaticDepositClaimRequest: FfiConverterRustBuffer<ExternalPrepareStaticDepositClaimRequest> {
    public static FfiConverterTypeExternalPrepareStaticDepositClaimRequest INSTANCE = new FfiConverterTypeExternalPrepareStaticDepositClaimRequest();

        /// <summary>
        /// The uint is consumed before the byte array, matching Write.
        /// </summary>
        public override ExternalPrepareStaticDepositClaimRequest Read(BigEndianStream stream) {
                return new ExternalPrepareStaticDepositClaimRequest(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterByteArray.INSTANCE.Read(stream));
        }

        /// <summary>
        /// Both field sizes summed, so the buffer holds exactly the two encoded fields.
        /// </summary>
        public override int AllocationSize(ExternalPrepareStaticDepositClaimRequest value) {
            return FfiConverterUInt32.INSTANCE.AllocationSize(value.index) + FfiConverterByteArray.INSTANCE.AllocationSize(value.userStatement);
        }

        /// <summary>
        /// The layout is fixed by this order; Read must stay in step with it.
        /// </summary>
        public override void Write(ExternalPrepareStaticDepositClaimRequest value, BigEndianStream stream) {
                FfiConverterUInt32.INSTANCE.Write(value.index, stream);
                FfiConverterByteArray.INSTANCE.Write(value.userStatement, stream);
        }
    }



    /// <summary>
    /// Request holding a uint, a key byte array and an array of job records. All three are stored
    /// as given and compared as described above.
    /// </summary>
    public record ExternalPrepareStaticDepositRequest: IEquatable<ExternalPrepareStaticDepositRequest> {
        private readonly uint _index;
        private readonly byte[] _sspPublicKey;
        /// <summary>
        /// Held by reference; the elements are neither copied nor compared individually.
        /// </summary>
        private readonly ExternalFrostJob[] _frostJobs;
        public ExternalPrepareStaticDepositRequest(uint index, byte[] sspPublicKey, ExternalFrostJob[] frostJobs) {
            this.index = index;
            this.sspPublicKey = sspPublicKey;
            this.frostJobs = frostJobs;
        }

            protected virtual System.Type EqualityContract {
                get {
                    return typeof(ExternalPrepareStaticDepositRequest);
                }
            }
            public uint index {
            get {
                return _index;
            }
            init {
                _index = value;
            }
        }
        public byte[] sspPublicKey {
            get {
                return _sspPublicKey;
            }
            init {
                _sspPublicKey = value;
            }
        }
        public ExternalFrostJob[] frostJobs {
            get {
                return _frostJobs;
            }
            init {
                _frostJobs = value;
            }
        }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ExternalPrepareStaticDepositRequest");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder) {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("index = ");
            builder.Append(index);
            builder.Append(", sspPublicKey = ");
            builder.Append(sspPublicKey);
            builder.Append(", frostJobs = ");
            builder.Append(frostJobs);
            return true;
        }
        public override int GetHashCode()
        {
            // Mixes the contract, index, key array and job array hashes in that order; both array
            // terms depend on identity.
            return ((EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<uint>.Default.GetHashCode(index)) * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(sspPublicKey)) * -1521134295 + EqualityComparer<ExternalFrostJob[]>.Default.GetHashCode(frostJobs);
        }
        public virtual bool Equals(ExternalPrepareStaticDepositRequest? other)
        {
            if ((object)this == (object?)other) return true;
            if ((object?)other == null) return false;
            if (EqualityContract != other.EqualityContract) return false;
            if (!EqualityComparer<uint>.Default.Equals(index, other.index)) return false;
            if (!EqualityComparer<byte[]>.Default.Equals(sspPublicKey, other.sspPublicKey)) return false;
            // A request rebuilt from the same bytes, for example by Read, never equals the
            // original, because Read creates new arrays.
            if (!EqualityComparer<ExternalFrostJob[]>.Default.Equals(frostJobs, other.frostJobs)) return false;
            return true;
        }
        /// <summary>
        /// Shares both arrays with the source record.
        /// </summary>
        protected ExternalPrepareStaticDepositRequest(ExternalPrepareStaticDepositRequest original) {
            index = original.index;
            sspPublicKey = original.sspPublicKey;
            frostJobs = original.frostJobs;
        }
        public void Deconstruct(out uint index, out byte[] sspPublicKey, out ExternalFrostJob[] frostJobs) {
            index = this.index;
            sspPublicKey = this.sspPublicKey;
            frostJobs = this.frostJobs;
        }
    }
    /// <summary>
    /// Wire form is the uint, then the byte array, then the job sequence.
    /// </summary>
    class FfiConverterTypeExternalPrepareStaticDepositRequest: FfiConverterRustBuffer<ExternalPrepareStaticDepositRequest> {
    public static FfiConverterTypeExternalPrepareStaticDepositRequest INSTANCE = new FfiConverterTypeExternalPrepareStaticDepositRequest();

        /// <summary>
        /// Arguments are evaluated left to right, so the three fields are read in wire order.
        /// </summary>
        public override ExternalPrepareStaticDepositRequest Read(BigEndianStream stream) {
                return new ExternalPrepareStaticDepositRequest(FfiConverterUInt32.INSTANCE.Read(stream), FfiConverterByteArray.INSTANCE.Read(stream), FfiConverterSequenceTypeExternalFrostJob.INSTANCE.Read(stream));
        }

        /// <summary>
        /// The three field sizes summed in the same order as Write, so the buffer exactly fits the
        /// output.
        /// </summary>
        public override int AllocationSize(ExternalPrepareStaticDepositRequest value) {
            return FfiConverterUInt32.INSTANCE.AllocationSize(value.index) + FfiConverterByteArray.INSTANCE.AllocationSize(value.sspPublicKey) + FfiConverterSequenceTypeExternalFrostJob.INSTANCE.AllocationSize(value.frostJobs);
        }

        /// <summary>
        /// Each field goes to its own converter; the sequence converter handles the job array as a
        /// whole.
        /// </summary>
        public override void Write(ExternalPrepareStaticDepositRequest value, BigEndianStream stream) {
                FfiConverterUInt32.INSTANCE.Write(value.index, stream);
                FfiConverterByteArray.INSTANCE.Write(value.sspPublicKey, stream);
                FfiConverterSequenceTypeExternalFrostJob.INSTANCE.Write(value.frostJobs, stream);
        }
    }



    /// <summary>
    /// Request holding a kind value and a digest byte array.
    /// </summary>
    public record ExternalPrepareTokenTransactionRequest: IEquatable<ExternalPrepareTokenTransactionRequest> {
        private readonly ExternalTokenTransactionKind _kind;
        private readonly byte[] _digest;
        public ExternalPrepareTokenTransactionRequest(ExternalTokenTransactionKind kind, byte[] digest) {
            this.kind = kind;
            this.digest = digest;
        }

            protected virtual System.Type EqualityContract {
                get {
                    return typeof(ExternalPrepareTokenTransactionRequest);
                }
            }
            public ExternalTokenTransactionKind kind {
            get {
                return _kind;
            }
            init {
                _kind = value;
            }
        }
        public byte[] digest {
            get {
                return _digest;
            }
            init {
                _digest = value;
            }
        }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ExternalPrepareTokenTransactionRequest");
            s.Append(" { ");
            if (PrintMembers(s)) {
                s.Append(' ');
            }
            s.Append('}');
            return s.ToString();
        }

        protected virtual bool PrintMembers(StringBuilder builder) {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("kind = ");
            // Uses the kind value's own ToString output, not a field-by-field dump.
            builder.Append(kind.ToString());
            builder.Append(", digest = ");
            builder.Append(digest);
            return true;
        }
        public override int GetHashCode()
        {
            // The kind hash comes from its type's default comparer; the digest contributes an
            // identity hash.
            return (EqualityComparer<System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ExternalTokenTransactionKind>.Default.GetHashCode(kind)) * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(digest);
        }
        public virtual bool Equals(ExternalPrepareTokenTransactionRequest? other)
        {
            if ((object)this == (object?)other) return true;
            if ((object?)other == null) return false;
            if (EqualityContract != other.EqualityContract) return false;
            // Compared through the kind type's default equality, then the digest by reference.
            if (!EqualityComparer<ExternalTokenTransactionKind>.Default.Equals(kind, other.kind)) return false;
            if (!EqualityComparer<byte[]>.Default.Equals(digest, other.digest)) return false;
            return true;
        }
        /// <summary>
        /// A `with { kind = ... }` copy keeps the same digest array instance.
        /// </summary>
        protected ExternalPrepareTokenTransactionRequest(ExternalPrepareTokenTransactionRequest original) {
            kind = original.kind;
            digest = original.digest;
        }
        public void Deconstruct(out ExternalTokenTransactionKind kind, out byte[] digest) {
            kind = this.kind;
            digest = this.digest;
        }
    }
    /// <summary>
    /// Wire form is the kind, encoded by its own converter, followed by the digest bytes.
    /// </summary>
    class FfiConverterTypeExternalPrepareTokenTransactionRequest: FfiConverterRustBuffer<ExternalPrepareTokenTransactionRequest> {
    public static FfiConverterTypeExternalPrepareTokenTransactionRequest INSTANCE = new FfiConverterTypeExternalPrepareTokenTransactionRequest();

        /// <summary>
        /// The kind is read before the digest, matching Write.
        /// </summary>
        public override ExternalPrepareTokenTransactionRequest Read(BigEndianStream stream) {
                return new ExternalPrepareTokenTransactionRequest(FfiConverterTypeExternalTokenTransactionKind.INSTANCE.Read(stream), FfiConverterByteArray.INSTANCE.Read(stream));
        }

        /// <summary>
        /// The kind converter's size plus the digest size, matching exactly what Write emits.
        /// </summary>
        public override int AllocationSize(ExternalPrepareTokenTransactionRequest value) {
            return FfiConverterTypeExternalTokenTransactionKind.INSTANCE.AllocationSize(value.kind) + FfiConverterByteArray.INSTANCE.AllocationSize(value.digest);
        }

        /// <summary>
        /// Kind first, then digest; Read depends on this order.
        /// </summary>
        public override void Write(ExternalPrepareTokenTransactionRequest value, BigEndianStream stream) {
                FfiConverterTypeExternalTokenTransactionKind.INSTANCE.Write(value.kind, stream);
                FfiConverterByteArray.INSTANCE.Write(value.digest, stream);
        }
    }
}
#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 0105
