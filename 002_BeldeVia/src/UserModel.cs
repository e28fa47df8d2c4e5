/*
 * A user model holding one UserData, whose Level starts at 1.
 */
using BeldeVia.Ui;

public class UserModel : LBaseModel
{
    public UserData CurrentUser = new UserData();
}

public class UserData
{
    public int Level = 1;
}
