// Stand-in for the W3C CSS validator (css-validator.jar), run by the launcher in Launcher.java:
//   node validate.js <profile> <target>
// It validates the CSS of the target with the npm package csstree-validator: for an HTML page its
// <style> elements and the stylesheets its <link rel="stylesheet"> elements name (resolved against
// the page's address or folder), for a .css file the file itself. It writes, in UTF-8, the report
// MainForm.DownloadCss reads, with the W3C validator's keys that MainForm.GetJumsuCss scores.
// The profile (-css1 ... -tv) is accepted, but csstree knows one CSS, so it doesn't change the result.
'use strict';
const fs = require('fs');
const path = require('path');
const { validate } = require('csstree-validator');

const KEYS = { SyntaxReferenceError: 'error.noexistence-at-all', SyntaxMatchError: 'error.value' };

async function read(address) {
  if (/^https?:/i.test(address)) {
    const response = await fetch(address);
    if (!response.ok) throw new Error(address + ': ' + response.status);
    return response.text();
  }
  return fs.readFileSync(address, 'utf8');
}

function resolve(base, href) {
  return /^https?:/i.test(base) ? new URL(href, base).href : path.resolve(path.dirname(base), href);
}

function attribute(tag, name) {
  const match = new RegExp('\\b' + name + '\\s*=\\s*(?:"([^"]*)"|\'([^\']*)\'|([^\\s>]+))', 'i').exec(tag);
  return match ? (match[1] ?? match[2] ?? match[3]) : null;
}

// The sources to validate: { address, css, firstLine } in the order they appear.
async function sources(target) {
  const text = await read(target);
  if (/\.css$/i.test(target.replace(/[?#].*$/, ''))) return [{ address: target, css: text, firstLine: 1 }];
  const found = [];
  const pattern = /<style\b[^>]*>([\s\S]*?)<\/style\s*>|<link\b[^>]*>/gi;
  for (let match; (match = pattern.exec(text));) {
    if (match[1] !== undefined) {
      const start = match.index + match[0].indexOf('>') + 1;
      found.push({ address: target, css: match[1], firstLine: text.slice(0, start).split('\n').length });
    } else if (/stylesheet/i.test(attribute(match[0], 'rel') || '') && attribute(match[0], 'href')) {
      const address = resolve(target, attribute(match[0], 'href'));
      try {
        found.push({ address, css: await read(address), firstLine: 1 });
      } catch (error) {
        process.stderr.write(address + ': ' + error.message + '\n');
      }
    }
  }
  return found;
}

async function main() {
  const target = (process.argv.slice(2).find((arg) => !arg.startsWith('-')) || '').replace(/\\/g, '/');
  const blocks = new Map();
  let count = 0;
  for (const source of await sources(target)) {
    for (const error of validate(source.css, source.address)) {
      const key = KEYS[error.name] || 'generator.unrecognize';
      const line = (error.line || 1) + source.firstLine - 1;
      if (!blocks.has(source.address)) blocks.set(source.address, []);
      blocks.get(source.address).push('Line : ' + line + ' ' + (error.property || '') + '\n<' + key + '> ' + error.message);
      count++;
    }
  }
  let report = 'W3C CSS 검사 결과 ' + target + '\n검사 결과 (' + count + ')\n';
  for (const [address, errors] of blocks) {
    report += 'URI : ' + (/^https?:/i.test(address) ? address : 'file:' + address) + '\n' + errors.join('\n') + '\n';
  }
  process.stdout.write(report + '올바른 CSS에 대한 정보\n');
}

main().catch((error) => {
  process.stderr.write(error.message + '\n');
  process.exit(1);
});
