/*
 * Stand-in for the video recorder and its network SDK DLL (DvrNetSDK.dll), which can't be had
 * here: a small native library that keeps one device's users and groups in memory, starting
 * from a factory table, and carries out the user-management commands that NetSDK.cs declares.
 * Mono loads it through the dllmap line in App.config. Build: gcc -shared -fPIC.
 */
#include <string.h>

#define MAX_USER 32
#define MAX_GROUP 16
#define NAME_LEN 32
#define RIGHTS_LEN 4096

enum { GETUSER = 1, MODIFYUSER, DEL_USER, ADD_USER, MODIFYPASSWORD, ADD_GROUP, MODIFYGROUP, DEL_GROUP };

typedef struct { char name[NAME_LEN], memo[NAME_LEN], groupname[NAME_LEN]; char shareable; int rigthNum; char rights[RIGHTS_LEN]; } USER_INFO;
typedef struct { char name[NAME_LEN]; int rigthNum; char rights[RIGHTS_LEN]; } GROUP_INFO;
typedef struct { int userNum; USER_INFO userList[MAX_USER]; int groupNum; GROUP_INFO groupList[MAX_GROUP]; } USER_MANAGE_INFO;
typedef struct { char UserName[NAME_LEN]; USER_INFO User; } CONF_MODIFYUSER;
typedef struct { char Password[NAME_LEN]; USER_INFO User; } CONF_ADDUSER;
typedef struct { char UserName[NAME_LEN], OldPassword[NAME_LEN], NewPassword[NAME_LEN]; } CONF_MODIFYPASSWORD;
typedef struct { char GroupName[NAME_LEN]; GROUP_INFO Group; } CONF_MODIFYGROUP;

static USER_MANAGE_INFO dev;
static char passwords[MAX_USER][NAME_LEN];
static int logins;

static const char *factory_rights[] = { "Live", "Playback", "Backup", "PTZ Control", "Record",
                                        "Log Search", "System Setup", "User Management" };
#define NUM_RIGHTS (int)(sizeof factory_rights / sizeof *factory_rights)

/* A right fills its 32-byte slot, space-padded, so that no null stands inside the rights: Mono's
 * marshaller reads a char[] field only up to its first null. */
static void add_right(char *rights, int *num, const char *right)
{
    char *slot = rights + NAME_LEN * (*num)++;
    memset(slot, ' ', NAME_LEN);
    memcpy(slot, right, strlen(right));
}

static void factory(void)
{
    if (dev.groupNum)
        return;
    strcpy(dev.groupList[0].name, "Administrator");
    strcpy(dev.groupList[1].name, "Operator");
    for (int i = 0; i < NUM_RIGHTS; ++i) {
        add_right(dev.groupList[0].rights, &dev.groupList[0].rigthNum, factory_rights[i]);
        if (i < 4)
            add_right(dev.groupList[1].rights, &dev.groupList[1].rigthNum, factory_rights[i]);
    }
    dev.groupNum = 2;
    for (int u = 0; u < 2; ++u) {
        USER_INFO *user = &dev.userList[u];
        strcpy(user->name, u ? "operator" : "admin");
        strcpy(user->memo, u ? "operator" : "administrator");
        memcpy(user->groupname, dev.groupList[u].name, NAME_LEN);
        user->shareable = u ? 0 : '1';
        user->rigthNum = dev.groupList[u].rigthNum;
        memcpy(user->rights, dev.groupList[u].rights, RIGHTS_LEN);
        strcpy(passwords[u], u ? "888888" : "123456");
    }
    dev.userNum = 2;
}

static int find_user(const char *name)
{
    for (int i = 0; i < dev.userNum; ++i)
        if (strncmp(dev.userList[i].name, name, NAME_LEN) == 0)
            return i;
    return -1;
}

static int find_group(const char *name)
{
    for (int i = 0; i < dev.groupNum; ++i)
        if (strncmp(dev.groupList[i].name, name, NAME_LEN) == 0)
            return i;
    return -1;
}

/* A new name must not be empty, nor stand on another entry than the one at index self. */
static int name_free(const char *name, int found, int self)
{
    return name[0] != 0 && (found < 0 || found == self);
}

int NET_SDK_Login(const char *ip, unsigned short port, const char *user, const char *password)
{
    factory();
    int u = find_user(user);
    if (u < 0 || strncmp(passwords[u], password, NAME_LEN) != 0)
        return -1;
    return ++logins;
}

int NET_SDK_GetDevConfig(int userID, unsigned int command, int channel, void *out, unsigned int outSize,
                         unsigned int *returned, int waitTime)
{
    if (userID <= 0 || userID > logins || command != GETUSER || outSize < sizeof dev)
        return 0;
    memcpy(out, &dev, sizeof dev);
    *returned = sizeof dev;
    return 1;
}

int NET_SDK_SetDevConfig(int userID, unsigned int command, int channel, const void *in, int inSize, int waitTime)
{
    if (userID <= 0 || userID > logins)
        return 0;
    switch (command) {
    case MODIFYUSER: {
        const CONF_MODIFYUSER *c = in;
        int u = find_user(c->UserName);
        if (inSize < (int)sizeof *c || u < 0 || !name_free(c->User.name, find_user(c->User.name), u)
            || find_group(c->User.groupname) < 0)
            return 0;
        dev.userList[u] = c->User;
        return 1;
    }
    case DEL_USER: {
        const USER_INFO *c = in;
        int u = find_user(c->name);
        if (inSize < (int)sizeof *c || u < 0)
            return 0;
        memmove(&dev.userList[u], &dev.userList[u + 1], (dev.userNum - u - 1) * sizeof *c);
        memmove(passwords[u], passwords[u + 1], (dev.userNum - u - 1) * NAME_LEN);
        dev.userNum--;
        return 1;
    }
    case ADD_USER: {
        const CONF_ADDUSER *c = in;
        if (inSize < (int)sizeof *c || dev.userNum == MAX_USER || !name_free(c->User.name, find_user(c->User.name), -1)
            || find_group(c->User.groupname) < 0)
            return 0;
        memcpy(passwords[dev.userNum], c->Password, NAME_LEN);
        dev.userList[dev.userNum++] = c->User;
        return 1;
    }
    case MODIFYPASSWORD: {
        const CONF_MODIFYPASSWORD *c = in;
        int u = find_user(c->UserName);
        if (inSize < (int)sizeof *c || u < 0 || strncmp(passwords[u], c->OldPassword, NAME_LEN) != 0)
            return 0;
        memcpy(passwords[u], c->NewPassword, NAME_LEN);
        return 1;
    }
    case ADD_GROUP: {
        const GROUP_INFO *c = in;
        if (inSize < (int)sizeof *c || dev.groupNum == MAX_GROUP || !name_free(c->name, find_group(c->name), -1))
            return 0;
        dev.groupList[dev.groupNum++] = *c;
        return 1;
    }
    case MODIFYGROUP: {
        const CONF_MODIFYGROUP *c = in;
        int g = find_group(c->GroupName);
        if (inSize < (int)sizeof *c || g < 0 || !name_free(c->Group.name, find_group(c->Group.name), g))
            return 0;
        for (int u = 0; u < dev.userNum; ++u)
            if (strncmp(dev.userList[u].groupname, c->GroupName, NAME_LEN) == 0)
                memcpy(dev.userList[u].groupname, c->Group.name, NAME_LEN);
        dev.groupList[g] = c->Group;
        return 1;
    }
    case DEL_GROUP: {
        const GROUP_INFO *c = in;
        int g = find_group(c->name);
        if (inSize < (int)sizeof *c || g < 0)
            return 0;
        for (int u = 0; u < dev.userNum; ++u)
            if (strncmp(dev.userList[u].groupname, c->name, NAME_LEN) == 0)
                return 0;
        memmove(&dev.groupList[g], &dev.groupList[g + 1], (dev.groupNum - g - 1) * sizeof *c);
        dev.groupNum--;
        return 1;
    }
    }
    return 0;
}
