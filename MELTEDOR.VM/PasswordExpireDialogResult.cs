/*
 * Plain data holder pairing a NewPwdDialogModalResult with an email string.
 */
using PLEE;

namespace MELTEDOR {
    public class PasswordExpireDialogResult {
        public NewPwdDialogModalResult ModalResult { get; set; }
        public string Email { get; set; }
    }
}
