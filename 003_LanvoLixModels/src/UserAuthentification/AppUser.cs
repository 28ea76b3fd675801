/*
 * User account with login, stored password value, name, phone, access flags, optional discount cap
 * and certificate date, plus an in-memory list of permissions. The private constructor means
 * instances come only from code inside the class or from a materializer such as EF, which can call
 * private constructors. CheckPassword works by transforming the given password with
 * Common.StringCipher.EncryptString and comparing the result with the stored value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LanvoLix.Models.UserAuthentification
{
    public class AppUser
    {
        private AppUser()
        {
        }
        [Key]
        public Guid Id { get; set; }
        [Required, StringLength(20)]
        public string UserName { get; set; }
        [Required, StringLength(256)]
        public string StoredPasswordHash { get; set; }
        [Required, StringLength(100)]
        public string Name { get; set; }
        [StringLength(50)]
        public string Phone { get; set; }
        public bool IsActive { get; set; }
        public bool HasAccessToBranch { get; set; }
        [StringLength(512)]
        public string qrCode { get; set; }
        /// <summary>
        /// [Required] on a nullable DateTime makes validation reject a null ModifiedAt.
        /// </summary>
        [Required]
        public DateTime? ModifiedAt { get; set; }
        /// <summary>
        /// Returns true only when StoredPasswordHash is ordinally equal, case included, to the
        /// string EncryptString returns for the given password.
        /// </summary>
        public bool CheckPassword(string password)
        {
            return StoredPasswordHash == HashPassword(password);
        }
        private string HashPassword(string password)
        {
            return Common.StringCipher.EncryptString(password);
        }
        public long RowVersion
        {
            get; set;
        }
        /// <summary>
        /// NotMapped, and the constructor does not set it, so Permissions is null after loading
        /// until code fills it.
        /// </summary>
        [NotMapped]
        public List<Permission> Permissions { get; set; }
        public decimal? MaxDiscountPercentage  { get; set; }
        public DateTime? GppCertificateExpirationDate { get; set; }
    }
}
