/*
 * Checks that sqliteclass reports failure by throwing or returning 0, and stores bound text
 * exactly as given.
 */
using System;
using Xunit;

namespace ens03.Tests {
	public class DataTests {
		public DataTests() { Ui.Fresh(); }

		[Fact]
		public void sqliteclass_throws_or_returns_0_on_failure_and_keeps_parameter_values_verbatim() {
			var db = new sqliteclass();
			Assert.ThrowsAny<Exception>(() => db.drExecute(AppSettings.userdbpath, "SELECT nothing FROM nowhere;"));
			Assert.Equal(0, db.iExecuteNonQuery(AppSettings.userdbpath, "UPDATE nowhere SET a = 1;", 1));
			// A 0 here can mean either no matching row or a caught failure; the caller cannot tell
			// which.
			Assert.Equal(0, db.iExecuteNonQuery(AppSettings.userdbpath, "UPDATE elknow SET prob = 1 WHERE studid = 99;", 1));
			Assert.Equal(1, db.iExecuteNonQuery(AppSettings.userdbpath, "INSERT INTO user (login, pwd, userrole) VALUES (@p0, @p1, @p2);", 1,
				"o'hara\"; --", "x", "student"));
			// The inserted row is expected to get userid 3, after the two seeded users, and its
			// quotes and comment marks come back unchanged.
			Assert.Equal("o'hara\"; --", db.drExecute(AppSettings.userdbpath, "SELECT login FROM user WHERE userid = @p0;", 3)[0]["login"]);
		}
	}
}
