// Stand-in for the native S8Log library (the analytics logger that Belsavel.S8Log.Category calls
// through P/Invoke). Categories, priorities and schema metadata behave as the calls describe; an
// "S8 appender" writes each row it gets to <url folder>/<category>.log (a file:// url or a plain
// folder) in place of sending it to the log server; a console appender writes rows to stdout.
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <map>
#include <mutex>
#include <string>
#include <vector>

namespace {

const int kInfo = 600;

struct Appender {
	bool console;
	std::string path;
};

struct Category {
	std::string name;
	int priority = kInfo;
	bool usesExtendedInfo = false;
	std::string schemaMd5;
	int numKeys = 0;
	std::vector<Appender*> appenders;
};

std::mutex g_lock;
std::map<std::string, Category*> g_categories;

Category* Get(const std::string& name) {
	auto it = g_categories.find(name);
	if (it != g_categories.end())
		return it->second;
	Category* cat = new Category();
	cat->name = name;
	g_categories[name] = cat;
	return cat;
}

std::string Folder(const char* url) {
	std::string folder = url ? url : "";
	if (folder.compare(0, 7, "file://") == 0)
		folder = folder.substr(7);
	return folder.empty() ? "." : folder;
}

}

extern "C" {

void* GetCategoryInstance(const char* name) {
	std::lock_guard<std::mutex> guard(g_lock);
	return Get(name ? name : "");
}

void* GetExistingCategory(const char* name) {
	std::lock_guard<std::mutex> guard(g_lock);
	auto it = g_categories.find(name ? name : "");
	return it == g_categories.end() ? nullptr : it->second;
}

void* GetRootCategory() {
	std::lock_guard<std::mutex> guard(g_lock);
	return Get("");
}

void SetCategoryPriority(void* cat, int priority) {
	if (cat) static_cast<Category*>(cat)->priority = priority;
}

void SetCategoryUsesExtendedInfo(void* cat, int usesExtendedInfo) {
	if (cat) static_cast<Category*>(cat)->usesExtendedInfo = usesExtendedInfo != 0;
}

int GetCategoryUsesExtendedInfo(void* cat) {
	return cat && static_cast<Category*>(cat)->usesExtendedInfo;
}

void* AddNewS8AppenderWithS8LayoutToCategory(void* cat, const char* name, const char* url, const char* caBundlePath) {
	if (!cat) return nullptr;
	Category* category = static_cast<Category*>(cat);
	Appender* appender = new Appender{false, Folder(url) + "/" + category->name + ".log"};
	std::lock_guard<std::mutex> guard(g_lock);
	category->appenders.push_back(appender);
	return appender;
}

void* AddNewConsoleAppenderWithS8LayoutToCategory(void* cat, const char* name) {
	if (!cat) return nullptr;
	Appender* appender = new Appender{true, ""};
	std::lock_guard<std::mutex> guard(g_lock);
	static_cast<Category*>(cat)->appenders.push_back(appender);
	return appender;
}

// C# marshals bool as a 4-byte int, so the flags are ints here.
// Info rows go out when the category's priority admits INFO (log4cpp order: lower is more severe).
int IsCategoryInfoEnabled(void* cat) {
	return cat && static_cast<Category*>(cat)->priority >= kInfo;
}

void SetCategoryMetaData(void* cat, const char* schemaMd5, int useExtendedInfo, int numKeys) {
	if (!cat) return;
	Category* category = static_cast<Category*>(cat);
	category->schemaMd5 = schemaMd5 ? schemaMd5 : "";
	category->usesExtendedInfo = useExtendedInfo != 0;
	category->numKeys = numKeys;
}

// The caller frees the returned string with FreeString.
char* GetSchemaMd5(void* cat) {
	if (!cat) return nullptr;
	return strdup(static_cast<Category*>(cat)->schemaMd5.c_str());
}

void FreeString(char* stringToFree) {
	free(stringToFree);
}

void SendInfo(void* cat, const char* logMessage) {
	if (!cat || !logMessage || !IsCategoryInfoEnabled(cat)) return;
	Category* category = static_cast<Category*>(cat);
	std::lock_guard<std::mutex> guard(g_lock);
	for (Appender* appender : category->appenders) {
		if (appender->console) {
			printf("[%s] %s\n", category->name.c_str(), logMessage);
			fflush(stdout);
			continue;
		}
		FILE* file = fopen(appender->path.c_str(), "a");
		if (!file) continue;
		fprintf(file, "%s\n", logMessage);
		fclose(file);
	}
}

}
