using Brasavel;
using UnityEngine;

/// <summary>
/// The account screen: the new-account form (a nickname and its login button) and the saved accounts' list, where
/// an account is logged in by its place in the list.
/// </summary>
public class AccountLoginView : MonoBehaviour
{
	public GameObject _loginForm;
	public UIInput _nickname;
	public GameObject _accountList;
	public UILabel _nicknames;

	public void ShowOtherAccountLogin()
	{
		_accountList.SetActive(false);
		_loginForm.SetActive(true);
	}

	public void ShowAccountList()
	{
		_loginForm.SetActive(false);
		_accountList.SetActive(true);
		_nicknames.text = string.Join("\n", Profile.GetNicknames());
	}

	public void LoginButton()
	{
		AppStartAccountSystem.instance.Login(_nickname.value);
	}

	public void AccountButton(int index)
	{
		AppStartAccountSystem.instance.Login(Profile.GetNicknames()[index]);
	}
}
