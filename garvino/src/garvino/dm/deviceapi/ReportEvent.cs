/*
 * Carries a navigation or reset request from a source object as a single integer command code,
 * extending the Java event base class that stores the source. The caller sets the code through a
 * constructor or setCommand, and listeners read it back with getCommand or one of the five boolean
 * tests, each comparing it for equality with one named constant.
 */
namespace garvino.dm.deviceapi {
    [IKVM.Attributes.SourceFileAttribute(null)]
    public class ReportEvent : java.util.EventObject {
        /// <summary>
        /// Only the codes 0, 1, 2, 3 and 7 have names and tests; any other value, such as 5, makes
        /// all five is-tests return false.
        /// </summary>
        public const System.Int32 PREVIOUS_REPORT = 0;
        public const System.Int32 NEXT_REPORT = 1;
        public const System.Int32 PREVIOUS_PAGE = 2;
        public const System.Int32 NEXT_PAGE = 3;
        public const System.Int32 RESET_DIRTY = 7;
        /// <summary>
        /// Holds -1 when the source-only constructor is used, until setCommand replaces it.
        /// </summary>
        private System.Int32 command;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setCommand(System.Int32 command) {
            this.command = command;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual System.Int32 getCommand() {
            return command;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isNextReport() {
            {
                return command == NEXT_REPORT;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isPreviousReport() {
            {
                return command == PREVIOUS_REPORT;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isNextPage() {
            {
                return command == NEXT_PAGE;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isPreviousPage() {
            {
                return command == PREVIOUS_PAGE;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isResetDirty() {
            {
                return command == RESET_DIRTY;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReportEvent(System.Object source, System.Int32 command) : base(source) {
            {
                // The -1 default is overwritten on the next line, so the argument always decides
                // the final code.
                this.command = -1;
                this.command = command;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReportEvent(System.Object source) : base(source) {
            {
                this.command = -1;
            }
        }
    }
}
